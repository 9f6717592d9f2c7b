using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace BioShooter
{
    /// <summary>
    /// The end level screen is brought up over the gameplay screen when
    /// a level is over, and lets the player retry or go back to the main menu.
    /// </summary>
    public class EndLevelScreen : GameScreen
    {
        #region Initialization

        /// <summary>
        /// Constructor.
        /// </summary>
        public EndLevelScreen(Game1 game)
        {
            this.game = game;
            // A save is requested every time this screen is constructed.
            game.GameSaveRequested = true;
        }

        #endregion


        #region Handle Input

        /// <summary>
        /// Handles user input. Select retries the level, cancel returns
        /// to the main menu.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            PlayerIndex playerIndex;

            if (input.IsMenuSelect(ControllingPlayer, out playerIndex))
            {
                // Retry calls base.ExitScreen, so unlike this class's ExitScreen it does not call
                // EndGame.
                Retry();
            }
            else if (input.IsMenuCancel(ControllingPlayer, out playerIndex))
            {
                LoadingScreen.Load(ScreenManager, true, playerIndex,
                                                new BackgroundScreen(game),
                                                new MainMenuScreen(game));
                game.EndGame();
                base.ExitScreen();
            }         
        }

        /// <summary>
        /// Restarts the current level.
        /// </summary>
        public void Retry()
        {
            game.gameState = GameState.Play;
            game.StartNewGame(game.levelIndex);
            base.ExitScreen();
        }
        /// <summary>
        /// Ends the game and exits the screen.
        /// </summary>
        public new void ExitScreen()
        {
            game.EndGame();
            base.ExitScreen();
        }

        #endregion

        #region Draw

        /// <summary>
        /// Draws the end level screen. This darkens down the gameplay screen
        /// that is underneath us, and then draws the available choices.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            Vector2 position = new Vector2(300,300);
            // Dims the gameplay underneath to at most two thirds black: a TransitionAlpha of 1
            // gives 0.667.
            ScreenManager.FadeBackBufferToBlack(TransitionAlpha*2/3);
            SpriteBatch batch = ScreenManager.SpriteBatch;
            batch.Begin();
            batch.DrawString(ScreenManager.Font,"[A] - Retry",position,Color.White);
            position.Y += ScreenManager.Font.LineSpacing;
            batch.DrawString(ScreenManager.Font,"[B] - Main Menu",position,Color.White);
            batch.End();
        }


        #endregion
    }
}
