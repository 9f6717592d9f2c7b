/*
 * Adds an optional new score to the saved list, sorts the list from highest to lowest and flags it
 * for saving, then draws every entry as a numbered line over a darkened background. The new entry
 * is highlighted, and selecting anything closes the screen.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BioShooter
{
    /// <summary>
    /// The endless high scores, best first. Given a score, it first enters it under the player's
    /// name and today's date; given null it only shows the list.
    /// </summary>
    class HighScoreScreen : MenuScreen
    {
        /// <summary>
        /// Null when the screen only shows the list. Draw compares it by reference, so only this
        /// exact object turns yellow, even if another entry has an equal score.
        /// </summary>
        HighScore newScore;

        public HighScoreScreen(Game1 game, long? score)
            : base("High Scores", game)
        {
            if (score.HasValue)
            {
                newScore = new HighScore(game.gamerTag, DateTime.Now.ToShortDateString(), score.Value);
                game.thisSaveGameData.HighScoreList.Add(newScore);
                // Comparing b to a gives descending order. List.Sort is not stable, so tied scores
                // may land in any order.
                game.thisSaveGameData.HighScoreList.Sort((a, b) => b.Score.CompareTo(a.Score));
                // Only sets the flag; this screen writes nothing itself.
                game.GameSaveRequested = true;
            }
        }

        protected override void OnSelectEntry(int entryIndex, PlayerIndex playerIndex)
        {
            ExitScreen();
        }

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            Vector2 position = new Vector2(300, 250);

            // Darkens the screen by at most two thirds, so the screens beneath stay faintly
            // visible.
            ScreenManager.FadeBackBufferToBlack(TransitionAlpha * 2 / 3);
            spriteBatch.Begin();
            for (int i = 0; i < game.thisSaveGameData.HighScoreList.Count; i++)
            {
                HighScore h = game.thisSaveGameData.HighScoreList[i];
                Color color = h == newScore ? Color.Yellow : Color.White;
                // The third entry reads like "3. name - (date) - 1200". Each line starts at x 300
                // and moves down one line spacing of the font.
                DrawPrimitives.DrawShadowedString(spriteBatch, ScreenManager.Font, String.Format("{0}. {1} - ({2}) - {3}", i + 1, h.GamerName, h.DateTime, h.Score), position, color * TransitionAlpha, Color.Black, Vector2.Zero, 1f);
                position.Y += ScreenManager.Font.LineSpacing;
            }
            spriteBatch.End();

            base.Draw(gameTime);
        }
    }
}
