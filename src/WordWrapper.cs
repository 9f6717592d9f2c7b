using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BioShooter
{
    /// <summary>
    /// Breaks text into lines that fit a rectangle's width.
    /// </summary>
    public static class WordWrapper
    {
        /// <summary>
        /// Puts a newline between words wherever the next word would push the line past
        /// rect.Width, measured with font.MeasureString times scale. A word wider than a whole
        /// line is left on a line of its own.
        /// </summary>
        public static string WrapWord(string text, SpriteFont font, Rectangle rect, float scale)
        {
            StringBuilder result = new StringBuilder();
            string[] lines = text.Split('\n');

            for (int l = 0; l < lines.Length; l++)
            {
                if (l > 0)
                    result.Append('\n');

                string line = "";
                foreach (string word in lines[l].Split(' '))
                {
                    string candidate = line.Length == 0 ? word : line + " " + word;
                    if (line.Length > 0 && font.MeasureString(candidate).X * scale > rect.Width)
                    {
                        result.Append(line).Append('\n');
                        line = word;
                    }
                    else
                    {
                        line = candidate;
                    }
                }
                result.Append(line);
            }
            return result.ToString();
        }
    }
}
