/*
 * A popup screen that shows one message for a given number of seconds and then closes itself. The
 * countdown lives in Draw, which subtracts elapsed time from displayTimer each frame, exits once
 * it goes below zero, and draws the text at the scale from getScale. The text grows from nothing
 * to full size over the first half of the display time and stays full size for the second half. It
 * is drawn with a drop shadow and re-centred every frame for its current scale.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace BioShooter
{
    /// <summary>
    /// Pop up message that grows in and disappears after a set time
    /// </summary>
    class FadePopupWindow : GameScreen
    {
        string message;
        float seconds;
        System.TimeSpan displayTimer;
        Curve growCurve;

        /// <summary>
        /// Constructor.
        /// </summary>
        public FadePopupWindow(string message, float seconds, Game1 game)
            : this(message, seconds, false, game)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public FadePopupWindow(string message, float seconds, bool includeUsageText, Game1 game)
        {
            this.message = message;
            this.seconds = seconds;
            // The timer starts at the full duration and counts down toward zero.
            displayTimer = System.TimeSpan.FromSeconds(seconds);
            IsPopup = true;
            TransitionOnTime = System.TimeSpan.FromSeconds(0.2);
            TransitionOffTime = System.TimeSpan.FromSeconds(0.2);
            this.game = game;
            growCurve = GetGrowCurve();
        }



        /// <summary>
        /// Load graphics content for the screen.
        /// </summary>
        public override void LoadContent()
        {
            ContentManager content = ScreenManager.Game.Content;
        }

        /// <summary>
        /// Maps progress 0..1 to a scale, with most of the growth early: it reaches 0.5 by one
        /// tenth and 0.9 by half of the growing phase.
        /// </summary>
        private Curve GetGrowCurve() {
            Curve result = new Curve();
            result.Keys.Add(new CurveKey(0, 0));
            result.Keys.Add(new CurveKey(0.1f, 0.5f));
            result.Keys.Add(new CurveKey(0.5f, 0.9f));
            result.Keys.Add(new CurveKey(1, 1));

            return result;
        }
        private float getScale() {
            // Once less than half the time is left, the text stays at full size.
            if(displayTimer.TotalSeconds < seconds/2) {
                return 1;
            }
            else {
                float maxInputParam = seconds/2;
                // With m = seconds / 2 this is (2m - remaining) / m, which runs from 0 when the
                // popup opens to 1 at the halfway point. For seconds 2, at 1.5 seconds remaining
                // the input is 0.5 and the curve gives 0.9.
                float inputVal = (maxInputParam - ((float)displayTimer.TotalSeconds - maxInputParam))/(maxInputParam);
                return growCurve.Evaluate(inputVal);
            }
        }
        
        
        /// <summary>
        /// Ignores user input while the message is shown.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            //don't pass input
        }


        /// <summary>
        /// When a game reference was given, this sets the game back to GameState.Play before
        /// removing the screen.
        /// </summary>
        public void ExitScreen()
        {
            if (game != null) {
                game.gameState = GameState.Play;
            }
            base.ExitScreen();
        }
        
        /// <summary>
        /// Draws the message box.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // Draw runs the countdown, so time only passes while the screen is being drawn.
            displayTimer -= gameTime.ElapsedGameTime;
            if (displayTimer < System.TimeSpan.Zero) {
                ExitScreen();
            }

            // Center the message text in the viewport.
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
            Vector2 viewportSize = new Vector2(viewport.Width, viewport.Height);
            Vector2 textSize = game.largeFont.MeasureString(message);
            float scale = getScale();
            textSize *= scale; 
            // The text is drawn from its top-left corner (origin 0,0), so centring has to use the
            // scaled size; otherwise the growing text would drift.
            Vector2 textPosition = (viewportSize - textSize) / 2;
            
            // The background includes a border somewhat larger than the text itself.
            Rectangle popUpBorderRect = new Rectangle((int)textPosition.X - 32,
                                                  (int)textPosition.Y - 16,
                                                  (int)textSize.X + 64,
                                                  (int)textSize.Y + 32);

            // Fade the popup alpha during transitions.
            Color popUpColor = new Color(255, 255, 255, TransitionAlpha);
                                        
            Color backColor = new Color(127, 127, 127, 127);

            spriteBatch.Begin();

            DrawFadeString(spriteBatch, game.largeFont, message, textPosition, Color.LightGreen, Color.Black, new Vector2(0,0), scale);
            
            spriteBatch.End();
        }
        public void DrawFadeString(SpriteBatch spriteBatch, SpriteFont font, string value, Vector2 position, Color frontColor, Color backColor, Vector2 origin, float scale)
        {
            
            // CleanString runs on the text before either pass, so shadow and front text match.
            value = DrawPrimitives.CleanString(value);            
            // The shadow is drawn first, 5 pixels down and right, so the front text drawn next
            // lies on top of it.
            spriteBatch.DrawString(font, value, position + new Vector2(5, 5), backColor,
                0, origin, scale, SpriteEffects.None, 0);
            
            spriteBatch.DrawString(font, value, position, frontColor,
                0, origin, scale, SpriteEffects.None, 0);


        }
        
    }
}
