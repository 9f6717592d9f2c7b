/*
 * Shows a timed message popup over other screens. The text slides in from the right, holds still,
 * then slides out to the left. When its time runs out, the popup closes and the game state is set
 * back to Play. The remaining time is counted down inside Draw, and GetPosXOffset reads it each
 * frame to pick the horizontal offset.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace BioShooter
{
    class SlidePopupWindow : GameScreen
    {
        string message;
        float seconds;
        /// <summary>
        /// Remaining display time. It starts at the given seconds and is reduced by each frame's
        /// elapsed time in Draw.
        /// </summary>
        TimeSpan displayTimer;
        Curve growCurve;
        Vector2 textSize;

        public SlidePopupWindow(string message, float seconds, Game1 game)
            : this(message, seconds, false, game)
        {
        }

        public SlidePopupWindow(string message, float seconds, bool includeUsageText, Game1 game)
        {
            this.message = message;
            this.seconds = seconds;
            this.displayTimer = TimeSpan.FromSeconds(seconds);

            this.IsPopup = true;
            this.TransitionOnTime = TimeSpan.FromSeconds(0.2);
            this.TransitionOffTime = TimeSpan.FromSeconds(0.2);

            this.game = game;

            textSize = game.largeFont.MeasureString(message);
            growCurve = GetGrowCurve();
        }

        public override void LoadContent()
        {
            ContentManager content = ScreenManager.Game.Content;
        }

        private Curve GetGrowCurve()
        {
            Curve curve = new Curve();

            curve.Keys.Add(new CurveKey(0f, 0.0f));
            curve.Keys.Add(new CurveKey(0.1f, 0.5f));
            curve.Keys.Add(new CurveKey(0.5f, 0.9f));
            curve.Keys.Add(new CurveKey(1f, 1f));

            return curve;
        }

        private int GetPosXOffset()
        {
            // The first quarter of the time slides in, the middle half holds, and the last quarter
            // slides out. With seconds = 4 and 3.5 s left, ratio = (4 - 3.5) / 1 = 0.5, so the
            // offset is 500; it reaches 0 at 3 s left.
            if (displayTimer.TotalSeconds >= seconds * 0.75f)
            {
                float ratio = (float)(seconds - displayTimer.TotalSeconds) / (seconds * 0.25f);
                return (int)MathHelper.Lerp(1000f, 0f, ratio);
            }
            else if (displayTimer.TotalSeconds < seconds * 0.75f && displayTimer.TotalSeconds > seconds * 0.25f)
            {
                return 0;
            }
            else
            {
                // In the last quarter, the ratio falls from 1 to 0, so the offset moves from 0 to
                // -1000. With 0.5 s left out of 4, the offset is -500.
                float ratio = (float)(displayTimer.TotalSeconds) / (seconds * 0.25f);
                return (int)MathHelper.Lerp(-1000f, 0f, ratio);
            }
        }

        public override void HandleInput(InputState input)
        {
        }

        public void ExitScreen()
        {
            // Before the base exit runs, the owning game is returned to Play state when one was
            // given.
            if (game != null)
                game.gameState = GameState.Play;

            base.ExitScreen();
        }

        public override void Draw(GameTime gameTime)
        {
            // The countdown happens per draw call. The frame that expires still draws once after
            // ExitScreen is called.
            displayTimer -= gameTime.ElapsedGameTime;
            if (displayTimer < TimeSpan.Zero)
                ExitScreen();

            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            Viewport vp = ScreenManager.GraphicsDevice.Viewport;
            Vector2 viewportSize = new Vector2(vp.Width, vp.Height);
            Vector2 textPosition = viewportSize / 2f;
            // Because the origin is zero, the text's top-left corner is placed at the viewport
            // centre, shifted sideways by the slide offset.
            textPosition.X = textPosition.X + GetPosXOffset();

            Rectangle fadeRect = new Rectangle((int)textPosition.X - 32, (int)textPosition.Y - 16, (int)textSize.X + 64, (int)textSize.Y + 32);

            Color color = new Color(255, 255, 255, TransitionAlpha);
            Color fadeColor = new Color(127, 127, 127, 127);

            spriteBatch.Begin();

            DrawFadeString(spriteBatch, game.largeFont, message, textPosition, Color.Red, Color.Black, new Vector2(0, 0), 1.0f);

            spriteBatch.End();
        }

        public void DrawFadeString(SpriteBatch spriteBatch, SpriteFont font, string value, Vector2 position, Color frontColor, Color backColor, Vector2 origin, float scale)
        {
            value = DrawPrimitives.CleanString(value);
            // The shadow copy is drawn 5 pixels down and right first, so the front text is layered
            // over it.
            spriteBatch.DrawString(font, value, position + new Vector2(5, 5), backColor, 0, origin, scale, SpriteEffects.None, 0);
            spriteBatch.DrawString(font, value, position, frontColor, 0, origin, scale, SpriteEffects.None, 0);
        }
    }
}
