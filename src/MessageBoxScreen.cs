/*
 * Shows a centred message over a dimmed screen and turns the first select or cancel into Accepted
 * or Cancelled before the box starts closing. As a popup it doesn't mark the screens beneath as
 * covered, so they keep drawing.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BioShooter
{
    /// <summary>
    /// A popup question: select raises Accepted, cancel raises Cancelled, and either closes it.
    /// </summary>
    class MessageBoxScreen : GameScreen
    {
        string message;

        public event EventHandler<PlayerIndexEventArgs> Accepted;
        public event EventHandler<PlayerIndexEventArgs> Cancelled;

        public MessageBoxScreen(string message)
        {
            // The hint is part of the message, so MeasureString sizes the box around it too.
            this.message = message + "\n[A] / Enter = ok\n[B] / Esc = cancel";

            IsPopup = true;
            TransitionOnTime = TimeSpan.FromSeconds(0.2);
            TransitionOffTime = TimeSpan.FromSeconds(0.2);
        }

        public override void LoadContent()
        {
            // Set here rather than in the constructor because ScreenManager is only assigned in
            // AddScreen, which then calls LoadContent once the manager is initialized.
            game = (Game1)ScreenManager.Game;
        }

        public override void HandleInput(InputState input)
        {
            PlayerIndex playerIndex;

            // With else-if, a select and a cancel on the same frame only accept.
            if (input.IsMenuSelect(ControllingPlayer, out playerIndex))
            {
                if (Accepted != null)
                    Accepted(this, new PlayerIndexEventArgs(playerIndex));

                ExitScreen();
            }
            else if (input.IsMenuCancel(ControllingPlayer, out playerIndex))
            {
                if (Cancelled != null)
                    Cancelled(this, new PlayerIndexEventArgs(playerIndex));

                ExitScreen();
            }
        }

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;

            ScreenManager.FadeBackBufferToBlack(TransitionAlpha * 2 / 3);

            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
            Vector2 textSize = font.MeasureString(message);
            Vector2 textPosition = (new Vector2(viewport.Width, viewport.Height) - textSize) / 2;
            // Pads the text by 32 px left and right and 16 px above and below. Example: 200×60
            // text at (300, 200) gives the rectangle (268, 184, 264, 92).
            Rectangle backgroundRectangle = new Rectangle((int)textPosition.X - 32, (int)textPosition.Y - 16, (int)textSize.X + 64, (int)textSize.Y + 32);

            spriteBatch.Begin();
            DrawPrimitives.DrawRectangle(backgroundRectangle, game.WhitePixel, new Color(20, 40, 60) * TransitionAlpha, spriteBatch, true);
            spriteBatch.DrawString(font, message, textPosition, Color.White * TransitionAlpha);
            spriteBatch.End();
        }
    }
}
