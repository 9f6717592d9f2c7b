/*
 * Types a line out letter by letter: every LetterTime seconds Update reveals one more character of
 * the word-wrapped text, and Draw prints the revealed part at the top-left of displayRect.
 * FinishWriting makes the next Update show the whole text at once. CheckForTexture can swap a
 * button tag such as [A] for a single '[' and place the matching button texture at that tag's
 * column.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BioShooter
{
    public class RPGText
    {
        public string text;
        string textSegment = "";
        
        /// <summary>
        /// Starts at zero, so the first Update with any elapsed time already ticks.
        /// </summary>
        TimeSpan LetterTimer;

        float LetterTime;
        int LetterCount;

        public bool isWriting;

        public Rectangle displayRect;
        public SpriteFont font;
        public Color c;

        bool displayTexure = false;

        int letterWidth;

        Vector2 texturePos;

        Texture2D texture;
        Texture2D AButton;
        Texture2D BButton;
        Texture2D XButton;
        Texture2D YButton;
        Texture2D RTButton;
        Texture2D LTButton;

        Game1 game;

        public RPGText(string text, SpriteFont font, Color c, float displayTime, Rectangle rect, Game1 game)
        {
            this.game = game;
            this.text = text;
            LetterTime = displayTime;
            this.displayRect = rect;
            this.font = font;
            this.c = c;
            // The width of "A" serves as the width of every character for tag placement, which
            // holds exactly only for monospaced fonts.
            letterWidth = (int)font.MeasureString("A").X;
            isWriting = true;

            // Wrapping happens before any tag search, so tag indexes refer to the wrapped text.
            this.text = WordWrapper.WrapWord(this.text, font, displayRect, 1);
            LoadTextures();
        }

        private void CheckForTexture()
        {
            if(CheckForTextureHelper("[A]"))
            {
                texture = AButton;
            }
            if(CheckForTextureHelper("[B]"))
            {
                texture = BButton;
            }
            if(CheckForTextureHelper("[X]"))
            {
                texture = XButton;
            }
            if(CheckForTextureHelper("[Y]"))
            {
                texture = YButton;
            }

            if(CheckForTextureHelper("[RT]"))
            {
                texture = RTButton;
            }

            if(CheckForTextureHelper("[LT]"))
            {
                texture = LTButton;
            }
        }

        private bool CheckForTextureHelper(string segment)
        {
            if (text.Contains(segment))
            {
                int index = text.IndexOf(segment);
                // X is left edge plus index times letter width (index 4 with 20 px letters gives
                // 80 px); Y stays on the first row.
                texturePos = new Vector2(displayRect.X + index * letterWidth, displayRect.Y);
                // Replace changes every occurrence of the tag, each into '['.
                text = text.Replace(segment, "[");
                return true;
            }
            return false;
        }

        private void LoadTextures()
        {
            AButton = game.Content.Load<Texture2D>("Menu/AButtonBig");
            BButton = game.Content.Load<Texture2D>("Menu/BButtonBig");
            XButton = game.Content.Load<Texture2D>("Menu/XButtonBig");
            YButton = game.Content.Load<Texture2D>("Menu/YButtonBig");
            RTButton = game.Content.Load<Texture2D>("Menu/RightTriggerBig");
            LTButton = game.Content.Load<Texture2D>("Menu/LeftTriggerBig");
        }

        public void FinishWriting()
        {
            this.isWriting = false;
        }

        public void Update(GameTime gameTime)
        {
            if (isWriting)
            {
                
                LetterTimer -= gameTime.ElapsedGameTime;
                        
                if( LetterTimer < TimeSpan.Zero)
                {
                    // Resets rather than subtracting the overshoot, so at most one letter appears
                    // per frame.
                    LetterTimer = TimeSpan.FromSeconds(LetterTime);
                    // The substring is taken before the count increments, so the segment trails by
                    // one: for "Hi" the ticks show "" then "H" and stop writing, and the next
                    // Update's else branch shows "Hi".
                    textSegment = text.Substring(0, LetterCount);

                    LetterCount++;
                            
                    if(LetterCount >= text.Length)
                    {
                        isWriting = false;
                    }
                
                }
            }
            else
            {
                textSegment = text;
            }
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            if (displayTexure)
            {
                // The texture is drawn before the text, so the text draws over it.
                spriteBatch.Draw(texture, texturePos, Color.White);
            }
            spriteBatch.DrawString(font, textSegment, new Vector2(displayRect.X, displayRect.Y), c);
        }
    }
}
