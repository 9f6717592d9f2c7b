using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BioShooter
{
    /// <summary>
    /// One line of a menu; raises Selected, with itself as the sender, when the player picks it.
    /// </summary>
    class MenuEntry
    {
        string text;
        public Vector2 Position;

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        public event EventHandler<PlayerIndexEventArgs> Selected;

        public MenuEntry(string text)
        {
            this.text = text;
        }

        protected internal virtual void OnSelectEntry(PlayerIndex playerIndex)
        {
            if (Selected != null)
                Selected(this, new PlayerIndexEventArgs(playerIndex));
        }

        /// <summary>
        /// The selected entry is yellow and pulses in size; the rest are white. Both fade with the
        /// screen's transition.
        /// </summary>
        public virtual void Draw(MenuScreen screen, bool isSelected, GameTime gameTime)
        {
            Color color = isSelected ? Color.Yellow : Color.White;
            float pulsate = 0;
            if (isSelected)
                pulsate = (float)Math.Sin(gameTime.TotalGameTime.TotalSeconds * 6) * 0.05f;

            SpriteFont font = screen.ScreenManager.Font;
            Vector2 origin = new Vector2(0, font.LineSpacing / 2);
            DrawPrimitives.DrawShadowedString(screen.ScreenManager.SpriteBatch, font, text, Position, color * screen.TransitionAlpha, Color.Black * screen.TransitionAlpha, origin, 1 + pulsate);
        }

        public virtual int GetHeight(MenuScreen screen)
        {
            return screen.ScreenManager.Font.LineSpacing;
        }

        public virtual int GetWidth(MenuScreen screen)
        {
            return (int)screen.ScreenManager.Font.MeasureString(Text).X;
        }
    }
}
