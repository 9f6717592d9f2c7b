using System;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BioShooter
{
    /// <summary>
    /// Helpers for drawing text, boxes, bars and lines with a single white pixel texture.
    /// </summary>
    public static class DrawPrimitives
    {
        /// <summary>
        /// Draws the text with a shadow 2 px down and right in backColor, then the text on top.
        /// </summary>
        public static void DrawShadowedString(SpriteBatch spriteBatch, SpriteFont font, string text, Vector2 position, Color frontColor, Color backColor, Vector2 origin, float scale)
        {
            text = CleanString(text);
            spriteBatch.DrawString(font, text, position + new Vector2(2, 2), backColor,
                0, origin, scale, SpriteEffects.None, 0);
            spriteBatch.DrawString(font, text, position, frontColor,
                0, origin, scale, SpriteEffects.None, 0);
        }

        /// <summary>
        /// Draws a filled rectangle, or just its outline thickness pixels wide.
        /// </summary>
        public static void DrawRectangle(Rectangle rect, Texture2D pixel, Color color, SpriteBatch spriteBatch, bool filled, int thickness = 1)
        {
            if (filled)
            {
                spriteBatch.Draw(pixel, rect, color);
            }
            else
            {
                spriteBatch.Draw(pixel, new Rectangle(rect.X, rect.Y, rect.Width, thickness), color);
                spriteBatch.Draw(pixel, new Rectangle(rect.X, rect.Bottom - thickness, rect.Width, thickness), color);
                spriteBatch.Draw(pixel, new Rectangle(rect.X, rect.Y, thickness, rect.Height), color);
                spriteBatch.Draw(pixel, new Rectangle(rect.Right - thickness, rect.Y, thickness, rect.Height), color);
            }
        }

        /// <summary>
        /// Fills rect from the left in proportion to value / max. The background is translucent
        /// black behind the whole bar; the border is a 1 px white outline.
        /// </summary>
        public static void DrawHealthBar(SpriteBatch spriteBatch, Texture2D pixel, Rectangle rect, Color color, bool drawBackground, bool drawBorder, int value, int max)
        {
            if (drawBackground)
            {
                DrawRectangle(rect, pixel, new Color(0, 0, 0, 128), spriteBatch, true);
            }

            // Example: value 30 of max 120 on a 280 px bar fills 70 px.
            int width = (int)MathHelper.Clamp((float)rect.Width * value / max, 0, rect.Width);
            DrawRectangle(new Rectangle(rect.X, rect.Y, width, rect.Height), pixel, color, spriteBatch, true);

            if (drawBorder)
            {
                DrawRectangle(rect, pixel, Color.White, spriteBatch, false, 1);
            }
        }

        /// <summary>
        /// Draws a line as one pixel stretched to the length and rotated to the angle.
        /// </summary>
        public static void drawLine(Vector2 start, Vector2 end, int thickness, Texture2D pixel, Color color, SpriteBatch spriteBatch)
        {
            Vector2 edge = end - start;
            float angle = (float)Math.Atan2(edge.Y, edge.X);
            spriteBatch.Draw(pixel, start, null, color, angle, Vector2.Zero,
                new Vector2(edge.Length(), thickness), SpriteEffects.None, 0);
        }

        public static float getDistance(Vector2 a, Vector2 b)
        {
            return Vector2.Distance(a, b);
        }

        /// <summary>
        /// Drops characters the SpriteFonts cannot draw; keeps newlines and printable ASCII.
        /// </summary>
        public static string CleanString(string text)
        {
            StringBuilder sb = new StringBuilder(text.Length);
            foreach (char ch in text)
            {
                if (ch == '\n' || (ch >= 32 && ch <= 126))
                    sb.Append(ch);
            }
            return sb.ToString();
        }
    }
}
