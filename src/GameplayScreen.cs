using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BioShooter
{
    /// <summary>
    /// Runs the current level: updates it only while the game is in Play, draws it inside the
    /// bloom with the HUD over it, and opens the pause menu.
    /// </summary>
    class GameplayScreen : GameScreen
    {
        public GameplayScreen(Game1 game)
        {
            this.game = game;
            TransitionOnTime = TimeSpan.FromSeconds(1);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // Never hidden, so the pause, end-level and upgrade screens show the level beneath.
            base.Update(gameTime, otherScreenHasFocus, false);

            if (IsActive && game.gameState == GameState.Play && game.level != null)
            {
                game.thisSaveGameData.stats.Update(gameTime);
                game.bloom.settings.Update(gameTime);
                if (game.level.player.isLevelComplete && game.bloom.settings.currentEffect != BloomEffects.EndLevel)
                    game.bloom.settings.EndLevel();

                game.level.Update(gameTime);
            }
        }

        public override void HandleInput(InputState input)
        {
            if (input.IsPauseGame(ControllingPlayer) && game.gameState == GameState.Play)
            {
                game.gameState = GameState.Menu;
                ScreenManager.AddScreen(new PauseMenuScreen(game), ControllingPlayer);
            }
        }

        public override void Draw(GameTime gameTime)
        {
            if (game.level == null)
                return;

            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            game.bloom.BeginDraw();
            ScreenManager.GraphicsDevice.Clear(Color.Black);
            game.level.Draw(gameTime, spriteBatch);
            game.bloom.Draw(gameTime);

            game.level.DrawNoBloom(gameTime, spriteBatch);

            if (TransitionPosition > 0)
                ScreenManager.FadeBackBufferToBlack(1f - TransitionAlpha);
        }
    }
}
