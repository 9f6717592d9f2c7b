/*
 * Scrolling text that moves left, slowing near x = 640 and speeding up again away from it. Each
 * Update first recomputes speed, size and colour from the current distance to 640, then moves the
 * text. The text is removed once it passes x = -1000, and Draw renders it as a shadowed string
 * centred on its origin.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace BioShooter
{
    public class PopupText
    {
        public Level level;
        public Vector2 Position;
        public Vector2 origin;
        public Vector2 Velocity;
        public string text;
        public SpriteFont font;
        float scale;
        Color c;
        Color frontColor;
        Color backColor;

        public PopupText(Level level, Vector2 position, string text)
        {
            this.level = level;
            Position = position;
            this.text = text;
            font = level.game.largeFont;
            Vector2 size = font.MeasureString(text);
            // The origin is the centre of the measured string, so the text scales and sits around
            // Position.
            origin = new Vector2(size.X / 2, size.Y / 2);


            // SetValues overwrites this on the first Update before any movement.
            Velocity = new Vector2(-500, 0);

            // A random colour from one of the first four weakness types. It fades toward
            // transparent as the text moves away from 640.
            c = ColorHelper.getColor((EnemyWeaknessType)level.game.r.Next(4), level.game.r);

            // The main colour stays transparent until the first Update sets it.
            frontColor = Color.Transparent;
            backColor = Color.Transparent;
            
        }

        public void Update(GameTime gameTime)
        {
            SetValues();
            Position += Velocity * (float)gameTime.ElapsedGameTime.TotalSeconds;

            if (Position.X < -1000)
            {
                level.DespawnPopupText(this);
            }

        }

        private void SetValues()
        {
            float distanceFraction;
            // distanceFraction is the distance from x=640 as a fraction of 640: 0 at 640, 1 at 0 or
            // 1280, and above 1 once past the edge.
            if (Position.X < 640)
            {
                distanceFraction = ((640-Position.X))/640f;
            }
            else
            {
                distanceFraction = ((Position.X - 640)) / 640f;
            }
            // MathHelper.Lerp does not clamp. At x = 320 (fraction 0.5) the speed is -275 and the
            // scale 1.5, and past the edges the text moves faster than 500 and shrinks below 1.
            Velocity.X = MathHelper.Lerp(-50f, -500f, distanceFraction);

            frontColor = ColorHelper.getColorLerp(new List<Color> { c, Color.Transparent }, distanceFraction);
            backColor = ColorHelper.getColorLerp(new List<Color> { c, Color.Transparent }, distanceFraction);

            scale = MathHelper.Lerp(2f, 1f, distanceFraction);


        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            DrawPrimitives.DrawShadowedString(spriteBatch, font, text, Position, frontColor, Color.Black, origin, scale);
        }
    }
}
