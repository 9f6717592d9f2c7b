/*
 * Shows the logo centred in the title-safe area with a blinking "A to Start!" prompt. On selection
 * it records the choosing controller, saves its gamer tag, flags the splash as done and a game
 * load as requested, then adds the main menu screen. A countdown of flashTime seconds restarts
 * whenever it drops below zero, and Draw shows the prompt only while more than a third of it
 * remains.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;

namespace BioShooter
{
    class TitleScreen : MenuScreen
    {
        Texture2D TitleTexture;
        Texture2D AButton;

        TimeSpan FlashTimer;
        float flashTime;

        /// <summary>
        /// Passes an empty title to the base; flashTime is set here because LoadContent builds
        /// FlashTimer from it.
        /// </summary>
        public TitleScreen(Game1 game)
            : base("", game)
        {
            // Let's start FLASHIN'
            flashTime = 1f;
        }

        public override void LoadContent()
        {
            TitleTexture = game.Content.Load<Texture2D>("Menu/Logo");
            AButton = game.Content.Load<Texture2D>("Menu/AButtonBig");
            FlashTimer = TimeSpan.FromSeconds(flashTime);
        }

        protected override void OnSelectEntry(int entryIndex, PlayerIndex playerIndex)
        {
            game.CompletedSplashScreen = true;
            game.gameInput.gamePlayerIndex = playerIndex;
            game.SaveGamerTag(playerIndex);
            game.GameLoadRequested = true;
            
            this.ScreenManager.AddScreen(new MainMenuScreen(game), playerIndex);
        }

        /// <summary>
        /// An empty override, so cancelling on the title screen does nothing.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            FlashTimer -= gameTime.ElapsedGameTime;
            if (FlashTimer < TimeSpan.Zero)
            {
                FlashTimer = TimeSpan.FromSeconds(flashTime);
            }

            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
        }
        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            spriteBatch.Begin();

            // Draw Logo
            Vector2 orig = new Vector2(TitleTexture.Width / 2, TitleTexture.Height / 2);
            Vector2 center = new Vector2(spriteBatch.GraphicsDevice.Viewport.TitleSafeArea.Center.X, spriteBatch.GraphicsDevice.Viewport.TitleSafeArea.Center.Y);

            spriteBatch.Draw(TitleTexture, center, null, Color.White, 0, orig, 1f, SpriteEffects.None, 0);

            // Draw "Push A to start!" 
            Vector2 measure = game.medFont.MeasureString("A  to Start!");
            // The origin is taken from the string that includes the A, while the drawn text leaves
            // spaces where the button icon is placed.
            Vector2 orig2 = new Vector2(measure.X / 2, measure.Y / 2);
            
            // With flashTime 1, the prompt is drawn while the timer is above about 0.33 s: visible
            // for two thirds of each cycle and hidden for the last third.
            if(FlashTimer.TotalSeconds > flashTime / 3)
            {
                spriteBatch.DrawString(game.medFont, "  to Start!", center + new Vector2(0, 220), Color.White, 0, orig2, 1f, SpriteEffects.None, 0);
                spriteBatch.Draw(AButton, center + new Vector2(-100, 200), null, Color.White, 0, new Vector2(0, 0), 1f, SpriteEffects.None, 0);
            }

            spriteBatch.End();
        }
    }
}
