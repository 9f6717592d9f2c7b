using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BioShooter
{
    // Manages a moving background
    public class BGLayer
    {
        public Texture2D bg1;
        public Texture2D bg2;
        public Texture2D Mid1;

        public float MidXPos1;

        public float XPos1;
        public float XPos2;
        
        public float speed = 50;

        private TimeSpan ColorTimer;
        private float ColorTime = 2.0f;

        private Color c = Color.White;
        private Color maxColor = Color.White;
        private Color minColor = Color.HotPink;
        private bool isColorUp = false;
        private float upStep = .02f;
        private float downStep = .02f;

        public Level lev;
        
        public BGLayer(Level lev)
        {
            this.lev = lev;
            XPos1 = 0;
            // The second copy always sits exactly one screen width (1280) to the right of the
            // first.
            XPos2 = (XPos1 + 1280);
            MidXPos1 = 1280;
            LoadContent();

            ColorTimer = TimeSpan.FromSeconds(ColorTime);
        }

        // Loads one of many different "stages" to use as a background
        private void LoadContent()
        {
            // Next(8) gives 0 to 7, so stages BG1 to BG8 can be picked.
            int rand = (lev.game.r.Next(8) + 1);
            bg1 = lev.game.Content.Load<Texture2D>("Background/BG" + rand);
            bg2 = lev.game.Content.Load<Texture2D>("Background/BG" + rand);
        }

        // Moves the background and adjusts the color of the background to be a silly pink color.
        /// <summary>
        /// Updates the background positions of the two textures in the background to make them move
        /// individually but at the same time for a nice effect
        /// </summary>
        /// <param name="gameTime"></param>
        public void Update(GameTime gameTime)
        {
            float delta = (float)gameTime.ElapsedGameTime.TotalSeconds;

            XPos1 -= (speed * lev.levelSpeed * delta);
            // Resetting to 0 puts the first copy where the second one was, so the loop shows no
            // seam.
            if (XPos1 < (-1280))
            {
                XPos1 = 0;
            }

            XPos2 = (XPos1 + 1280);

            // At speed 50 and levelSpeed 1, this layer moves 100 pixels a second against 50 for
            // the back layer.
            MidXPos1 -= speed * 2 * lev.levelSpeed * delta;
            if (MidXPos1 < -1280)
            {
                // After it leaves, it waits 2000 to 3999 pixels beyond the left edge of the
                // screen.
                MidXPos1 = lev.game.r.Next(2000) + 2000;
            }

            OscillateColor(gameTime);
        }

        /// <summary>
        /// Based on the isColorUp boolean and the elapsed time changes the background color of the level
        /// </summary>
        /// <param name="gameTime"></param>
        private void OscillateColor(GameTime gameTime)
        {
            ColorTimer -= gameTime.ElapsedGameTime;
            // The fade direction flips every ColorTime seconds, whether or not the target colour
            // was reached.
            if (ColorTimer < TimeSpan.Zero)
            {
                isColorUp = !isColorUp;
                ColorTimer = TimeSpan.FromSeconds(ColorTime);
            }

            if (isColorUp)
            {
                // Each frame moves a channel 2% of the way to the target; green from 255 toward
                // HotPink's 105 gives 252.
                var r = MathHelper.Lerp(c.R, maxColor.R, upStep);
                var g = MathHelper.Lerp(c.G, maxColor.G, upStep);
                var b = MathHelper.Lerp(c.B, maxColor.B, upStep);

                // This Color constructor takes 0 to 1 floats, so the byte-scale values are divided
                // by 255.
                c = new Color(r / 255, g / 255, b / 255);
            }
            else
            {
                var r = MathHelper.Lerp(c.R, minColor.R, downStep);
                var g = MathHelper.Lerp(c.G, minColor.G, downStep);
                var b = MathHelper.Lerp(c.B, minColor.B, downStep);

                c = new Color(r / 255, g / 255, b / 255);
            }
        }

        /// <summary>
        /// Draws both scrolling backgrounds provided to emulate an endless scrolling background
        /// </summary>
        /// <param name="gameTime"></param>
        /// <param name="spriteBatch"></param>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(bg1, new Vector2(XPos1, 0), c);
            // The second copy is skipped only while it lies fully past the right edge.
            if (XPos2 < 1280)
            {
                spriteBatch.Draw(bg2, new Vector2(XPos2, 0), c);
            }
        }   
    }
}
