/*
 * Draws a menu background that scrolls left by drawing one texture twice, with the two offsets
 * kept 1280 pixels apart. Update moves the first offset at speed pixels per second and derives the
 * second from it, and Draw reads both offsets to place the two copies.
 */
using System;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BioShooter
{
    class BackgroundScreen : GameScreen
    {
        ContentManager content;
        Texture2D backgroundTexture;
        public float XPos1;
        public float XPos2;
        public float speed = 50.0f;

        public BackgroundScreen(Game1 game)
        {
            TransitionOnTime = TimeSpan.FromSeconds(.5);
            TransitionOffTime = TimeSpan.FromSeconds(.5);

            XPos1 = 0.0f;
            XPos2 = XPos1 + 1280;
        }

        public override void LoadContent()
        {
            if (content == null) content = new ContentManager(ScreenManager.Game.Services, "Content");

            backgroundTexture = content.Load<Texture2D>("Background/MenuBG1");
        }

        public override void UnloadContent()
        {
            content.Unload();
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
           
            // At the default speed of 50, a 60 fps frame (about 0.0167 s) moves the image about
            // 0.83 pixels, so one 1280-pixel cycle takes 25.6 seconds.
            XPos1 -= speed * elapsed;
            
            // Snapping back to 0 once the first copy is past -1280 keeps both offsets bounded, and
            // the second copy returns to 1280.
            if(XPos1 < -1280)
            {
                XPos1 = 0;
            }

            XPos2 = XPos1 + 1280;

            // Passes false for coveredByOtherScreen whatever value this method received.
            base.Update(gameTime, otherScreenHasFocus, false); 
        }

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
            Rectangle fullscreen = new Rectangle(0, 0, viewport.Width, viewport.Height);

            spriteBatch.Begin();
            
            spriteBatch.Draw(backgroundTexture, new Vector2(XPos1, 0), Color.White);
            
            // XPos2 is below 1280 whenever XPos1 is negative, so the second copy is skipped only
            // on frames where the first starts exactly at 0.
            if (XPos2 < 1280)
            {
                spriteBatch.Draw(backgroundTexture, new Vector2(XPos2, 0), Color.White);
            }
            
            spriteBatch.End();

        }
    }
}
