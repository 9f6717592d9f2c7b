/*
 * A timed splash screen that shows a logo under a black overlay whose alpha is animated. The
 * overlay fades from opaque to clear over FadeTime seconds after loading. Update starts the fade
 * back to black once ScreenTimer passes fadeOutTime, and after endScreenTime the screen is
 * replaced by the intro. Selecting a menu entry skips straight there.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace BioShooter
{
    class ValroRaLogoScreen : MenuScreen
    {
        Texture2D logoTexture;
        TimeSpan ScreenTimer;
        float fadeInTime = 0f;
        float fadeOutTime = 2.0f;
        float endScreenTime = 3.5f;

        TimeSpan FadeTimer;
        Color FadeColor = Color.Black;
        float FadeAlpha = 1.0f;
        float FadeTime = 1.5f;
        FadeMode fadeMode = FadeMode.None;
        #region _____CONSTRUCTOR_____
        public ValroRaLogoScreen(Game1 game)
            : base("", game)
        {
            // The timer only advances while the screen has focus and is uncovered; see Update.
            ScreenTimer = TimeSpan.Zero;
        }
        #endregion

        #region _____INITIALIZATION METHODS_____
        public override void LoadContent()
        {
            logoTexture = game.Content.Load<Texture2D>("Menu/ValroRaLogo");
            SetFade(FadeMode.FadeIn);
        }
        #endregion

        #region _____EVENTS_____
        protected override void OnSelectEntry(int entryIndex, PlayerIndex playerIndex)
        {
            EndScreen();
        }
        /// <summary>
        /// Left empty, so cancelling does not skip the logo.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {

        }
        #endregion

        #region _____PUBLIC METHODS_____
        private void EndScreen()
        {
            // The intro is added with no controlling player, then this screen removes itself.
            ScreenManager.AddScreen(new IntroScreen(game, false), null);
             
            ExitScreen();
        }
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            if (!otherScreenHasFocus && !coveredByOtherScreen)
            {
                ScreenTimer += gameTime.ElapsedGameTime;

                // With the defaults, fade-out is requested on every frame after 2 seconds but only
                // starts once. It runs for 1.5 seconds, and the screen ends after 3.5.
                if (ScreenTimer.TotalSeconds > endScreenTime) {
                    EndScreen();
                } else if (ScreenTimer.TotalSeconds > fadeOutTime) {
                    SetFade(FadeMode.FadeOut);
                }

                UpdateFade(gameTime);
            }
            
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
        }
        #endregion

        #region _____FADE METHODS_____

        private void SetFade(FadeMode mode)
        {
            // A new fade is accepted only after the current one has run out, which is why the
            // repeated FadeOut requests from Update do not restart it.
            if (FadeTimer <= TimeSpan.Zero)
            {
                fadeMode = mode;
                FadeTimer = TimeSpan.FromSeconds(FadeTime);
            }
        }

        private void UpdateFade(GameTime gameTime)
        {
            switch (fadeMode)
            {
                case FadeMode.None:
                    break;
                case FadeMode.FadeIn:
                    FadeTimer -= gameTime.ElapsedGameTime;
                    if (FadeTimer <= TimeSpan.Zero)
                    {

                        fadeMode = FadeMode.None;
                    }

                    // Alpha falls from 1 to 0 as the timer runs down, so the overlay clears and
                    // reveals the logo. RGB is scaled by alpha from the previous FadeColor, which
                    // stays black.
                    FadeAlpha = (float)FadeTimer.TotalSeconds / FadeTime;
                    FadeColor = new Color((FadeColor.R / 255.0f) * FadeAlpha, (FadeColor.G / 255.0f) * FadeAlpha, (FadeColor.B / 255.0f) * FadeAlpha, FadeAlpha);
                    break;
                case FadeMode.FadeOut:
                    FadeTimer -= gameTime.ElapsedGameTime;

                    if (FadeTimer <= TimeSpan.Zero)
                    {

                        fadeMode = FadeMode.None;
                    }

                    // Mirror of the fade-in: alpha rises from 0 to 1 as the timer runs down,
                    // covering the logo again.
                    FadeAlpha = (FadeTime - (float)FadeTimer.TotalSeconds) / FadeTime;
                    FadeColor = new Color((FadeColor.R / 255.0f) * FadeAlpha, (FadeColor.G / 255.0f) * FadeAlpha, (FadeColor.B / 255.0f) * FadeAlpha, FadeAlpha);
                    break;
            }
        }
        #endregion

        #region _____DRAW METHOD_____
        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            spriteBatch.Begin();

            Vector2 position;
            // Setting the origin at the texture centre puts the logo's centre on the centre of the
            // title-safe area.
            Vector2 origin = new Vector2(logoTexture.Width / 2, logoTexture.Height / 2);
            position = new Vector2(spriteBatch.GraphicsDevice.Viewport.TitleSafeArea.Center.X , spriteBatch.GraphicsDevice.Viewport.TitleSafeArea.Center.Y);
               
            spriteBatch.Draw(logoTexture, position, null, Color.White, 0f, origin, 1, SpriteEffects.None, 0f);

            // Drawn after the logo so it covers it; the rectangle is a fixed 1280 by 720
            // regardless of the viewport.
            DrawPrimitives.DrawRectangle(new Rectangle(0, 0, 1280, 720), game.WhitePixel, FadeColor, spriteBatch, true, 1);

            spriteBatch.End();
        }
        #endregion

    }
}
