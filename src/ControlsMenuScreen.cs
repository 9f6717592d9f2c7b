/*
 * Draws the controls picture centred in the viewport and faded with the screen's transition, then
 * lets the base menu draw over it; choosing any entry closes the screen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BioShooter
{
    /// <summary>
    /// Shows the controls picture; select or back returns.
    /// </summary>
    class ControlsMenuScreen : MenuScreen
    {
        public ControlsMenuScreen(Game1 game)
            : base("Controls", game)
        {
        }

        protected override void OnSelectEntry(int entryIndex, PlayerIndex playerIndex)
        {
            ExitScreen();
        }

        public override void Draw(GameTime gameTime)
        {
            Texture2D controls = game.TextureLoader.menuTextures.controlsTexture;
            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            spriteBatch.Begin();
            // Centring works from the size difference: a 1280-wide viewport and an 800-wide
            // picture put its left edge at (1280 - 800) / 2 = 240.
            spriteBatch.Draw(controls, new Vector2(viewport.Width - controls.Width, viewport.Height - controls.Height) / 2, Color.White * TransitionAlpha);
            spriteBatch.End();

            base.Draw(gameTime);
        }
    }
}
