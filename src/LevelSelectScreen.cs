/*
 * Shows a level picker that steps left and right through one numbered menu entry per level. It
 * draws only the highlighted entry under the title, with a status icon, its infection count and a
 * status line. The save's LevelUnlock value decides which levels can start, how each is marked,
 * and whether a 21st level and a scrolling high-score ticker are added. Selecting an unlocked
 * level starts the game at that number, except that trial mode asks for a purchase above level 10.
 * HighScoreTicker moves one coloured line per saved score across the screen, and LevelSelectEntry
 * holds each level's two text lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Storage;

namespace BioShooter
{
    class LevelSelectScreen : MenuScreen
    {
        /// <summary>
        /// Status icons: the lock is for levels past the unlock count, the syringe for the level
        /// equal to it, and the plus for levels before it.
        /// </summary>
        public Texture2D LockTexture;
        public Texture2D SyringeTexture;
        public Texture2D PlusTexture;

        /// <summary>
        /// Details for each level in order; index i belongs to level i + 1 and to the menu entry
        /// labelled i + 1.
        /// </summary>
        public List<LevelSelectEntry> levelEntries = new List<LevelSelectEntry>();

        /// <summary>
        /// Null unless LevelUnlock is above 20, in which case Update and Draw skip it.
        /// </summary>
        public HighScoreTicker highScoreTicker;

        /// <summary>
        /// Entries are loaded before the loop because one menu entry is made per level entry,
        /// labelled from 1 upward. PlayLevelSelected parses that label back into the level number.
        /// </summary>
        public LevelSelectScreen(Game1 game)
            : base("Level Select", game)
        {
            // Create our menu entries.
            LoadLevelEntries();

            LoadContent();

            for (int i = 1; i <= levelEntries.Count; i++)
            {
                MenuEntry level = new MenuEntry(i.ToString());
                level.Selected += PlayLevelSelected;
                MenuEntries.Add(level);
            }
        }

        /// <summary>
        /// Twenty fixed levels. When LevelUnlock exceeds 20, a 21st level is added along with the
        /// high score ticker, and this check reads the save only once, at construction.
        /// </summary>
        private void LoadLevelEntries()
        {
            levelEntries.Add(new LevelSelectEntry("Infection Count 100", "Mild"));
            levelEntries.Add(new LevelSelectEntry("Infection Count 200", "Mild"));
            levelEntries.Add(new LevelSelectEntry("Infection Count 300", "Mild"));
            levelEntries.Add(new LevelSelectEntry("Infection Count 400", "Moderate"));
            levelEntries.Add(new LevelSelectEntry("Infection Count 500", "Moderate"));
            levelEntries.Add(new LevelSelectEntry("Infection Count 600", "Moderate"));
            levelEntries.Add(new LevelSelectEntry("Infection Count 700", "Moderate"));
            levelEntries.Add(new LevelSelectEntry("Infection Count 800", "Moderate"));
            levelEntries.Add(new LevelSelectEntry("Infection Count 900", "Critical"));
            levelEntries.Add(new LevelSelectEntry("Infection Count 1000", "Critical"));
            levelEntries.Add(new LevelSelectEntry("Infection Count 2000", "Critical"));
            levelEntries.Add(new LevelSelectEntry("Infection Count 3000", "Critical"));
            levelEntries.Add(new LevelSelectEntry("Infection Count 4000", "Critical"));
            levelEntries.Add(new LevelSelectEntry("Infection Count 5000", "Critical"));
            levelEntries.Add(new LevelSelectEntry("Infection Count 6000", "Severe"));
            levelEntries.Add(new LevelSelectEntry("Infection Count 7000", "Severe"));
            levelEntries.Add(new LevelSelectEntry("Infection Count 8000", "Severe"));
            levelEntries.Add(new LevelSelectEntry("Infection Count 9000", "Severe"));
            levelEntries.Add(new LevelSelectEntry("Infection Count 10000", "Severe"));
            levelEntries.Add(new LevelSelectEntry("Infection Count 100000", "Hopeless"));

            if (game.thisSaveGameData.LevelUnlock > 20)
            {
                levelEntries.Add(new LevelSelectEntry("Infection Count Unknown", "Impossible"));
                highScoreTicker = new HighScoreTicker(game.thisSaveGameData.HighScoreList, game.r, game.largeFont);
            }
        }

        private void LoadContent()
        {
            LockTexture = game.Content.Load<Texture2D>("Menu/Patient/Lock");
            SyringeTexture = game.Content.Load<Texture2D>("Menu/Patient/Syringe");
            PlusTexture = game.Content.Load<Texture2D>("Menu/Patient/HealthPlus");
        }

        /// <summary>
        /// Loads one of three numbered portraits with an M or F prefix; Next(3) gives 0 to 2, and
        /// the + 1 turns that into 1 to 3.
        /// </summary>
        private Texture2D getPic(bool isMale)
        {
            int rand;
            if (isMale)
            {
                rand = game.r.Next(3) + 1;
                return game.Content.Load<Texture2D>("Menu/Patient/M" + rand);
            }
            else
            {
                rand = game.r.Next(3) + 1;
                return game.Content.Load<Texture2D>("Menu/Patient/F" + rand);
            }
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            if (highScoreTicker != null)
                highScoreTicker.Update(gameTime);

            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
        }

        /// <summary>
        /// Replaces vertical navigation with left and right, wrapping at both ends: left from entry
        /// 0 goes to the last entry, and right from the last entry returns to 0.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            // Move to the previous menu entry?
            if (input.IsMenuLeft(ControllingPlayer))
            {
                game.gameAudio.playSound("MenuClick");
                selectedEntry--;

                if (selectedEntry < 0)
                    selectedEntry = menuEntries.Count - 1;
            }

            // Move to the next menu entry?
            if (input.IsMenuRight(ControllingPlayer))
            {
                game.gameAudio.playSound("MenuClick");
                selectedEntry++;

                if (selectedEntry >= menuEntries.Count)
                    selectedEntry = 0;
            }

            PlayerIndex playerIndex;

            // Accept or cancel the menu? We pass in our ControllingPlayer, which may
            // either be null (to accept input from any player) or a specific index.
            // If we pass a null controlling player, the InputState helper returns to
            // us which player actually provided the input. We pass that through to
            // OnSelectEntry and OnCancel, so they can tell which player triggered them.
            if (input.IsMenuSelect(ControllingPlayer, out playerIndex))
            {
                OnSelectEntry(selectedEntry, playerIndex);
            }
            else if (input.IsMenuCancel(ControllingPlayer, out playerIndex))
            {
                OnCancel(playerIndex);
            }
        }

        /// <summary>
        /// Attached to every entry's Selected event, so sender is the chosen entry and its label is
        /// the level number. A level is playable when LevelUnlock is at least that number;
        /// LevelUnlock 3, for example, allows levels 1 to 3. In trial mode, levels above 10 open a
        /// purchase prompt instead. Otherwise a loading screen is queued with a new gameplay screen
        /// and the game starts at that level.
        /// </summary>
        void PlayLevelSelected(object sender, PlayerIndexEventArgs e)
        {
            MenuEntry entry = (MenuEntry)sender;
            int index = int.Parse(entry.Text);
            if (game.thisSaveGameData.LevelUnlock >= index)
            {
                if (Guide.IsTrialMode && index > 10)
                {
                    const string message = "This level requires the full game. Purchase now?";

                    MessageBoxScreen confirmPurchaseMessageBox = new MessageBoxScreen(message);

                    confirmPurchaseMessageBox.Accepted += ConfirmPurchaseMessageBox;

                    ScreenManager.AddScreen(confirmPurchaseMessageBox, e.PlayerIndex);
                }
                else
                {
                    LoadingScreen.Load(ScreenManager, true, e.PlayerIndex, new GameplayScreen(game));
                    game.gameState = GameState.Play;
                    game.StartNewGame(index);
                }
            }
            else
            {
                game.gameAudio.playSound("Error");
            }
        }

        /// <summary>
        /// Runs only when the purchase prompt is accepted.
        /// </summary>
        void ConfirmPurchaseMessageBox(object sender, PlayerIndexEventArgs e)
        {
            game.PurchaseGame(e.PlayerIndex);
        }

        /// <summary>
        /// Only the selected entry is drawn, and only while this screen is active. It is placed 200
        /// pixels left of and 100 below the point at the viewport's horizontal centre and y 180,
        /// where the title texture is centred.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            UpdateMenuEntryLocations();

            GraphicsDevice graphics = ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;

            spriteBatch.Begin();

            // Draw the menu title centered on the screen
            Vector2 menuPosition = new Vector2(graphics.Viewport.Width / 2, 180);

            Vector2 titleOrigin = font.MeasureString(menuTitle) / 2;
            Color titleColor = new Color(192, 192, 192) * TransitionAlpha;
            
            for (int i = 0; i < menuEntries.Count; i++)
            {
                MenuEntry entry = menuEntries[i];
                bool isSelected = IsActive && (i == selectedEntry);

                if(isSelected)
                {
                    DrawEntry(i, spriteBatch, menuPosition + new Vector2(-200, 100));
                }
            }

            float transitionOffset = (float)Math.Pow(TransitionPosition, 2);
            spriteBatch.Draw(game.TitleTexture, menuPosition,
              null, Color.White, 0,
              new Vector2(game.TitleTexture.Width / 2, game.TitleTexture.Height / 2),
              1f, SpriteEffects.None, 0);

            if(highScoreTicker != null)
                highScoreTicker.Draw(gameTime, spriteBatch);

            spriteBatch.End();
        }

        /// <summary>
        /// Picks the icon, colour and status by comparing the level number index + 1 with
        /// LevelUnlock. With LevelUnlock 3, levels 1 and 2 show the plus and become Cured, level 3
        /// shows the syringe and keeps its severity text, and levels 4 onward show the lock and
        /// become Locked. The status is written into the stored entry, so the change persists.
        /// </summary>
        private void DrawEntry(int index, SpriteBatch spriteBatch, Vector2 position)
        {
            if (index < levelEntries.Count)
            {
                Color textColor = Color.White;
                LevelSelectEntry entry = levelEntries[index];
                if (game.thisSaveGameData.LevelUnlock > index + 1)
                {
                    spriteBatch.Draw(PlusTexture, position, Color.White);
                    textColor = Color.Green;
                    entry.status = "Cured";
                }
                else if (game.thisSaveGameData.LevelUnlock == index + 1)
                {
                    spriteBatch.Draw(SyringeTexture, position, Color.White);
                    textColor = Color.YellowGreen;
                }

                if (game.thisSaveGameData.LevelUnlock < index + 1)
                {
                    spriteBatch.Draw(LockTexture, position, Color.White);
                    textColor = Color.Red;
                    entry.status = "Locked";
                }

                // Draw the text, centered 
                position.X += (LockTexture.Width + 50);
                // Indexes from 20 up belong to the extra level, which carries its own title.
                if (index < 20)
                {
                    DrawPrimitives.DrawShadowedString(spriteBatch, ScreenManager.Font, "Patient " + (index + 1), position, Color.White, Color.Black, new Vector2(), 1f);
                }
                else
                {
                    DrawPrimitives.DrawShadowedString(spriteBatch, ScreenManager.Font, "Endless Infection", position, Color.White, Color.Black, new Vector2(), 1f);
                }
                position.Y += (ScreenManager.Font.LineSpacing);
                DrawPrimitives.DrawShadowedString(spriteBatch, ScreenManager.Font, entry.text, position, Color.White, Color.Black, new Vector2(), 1f);
                position.Y += (ScreenManager.Font.LineSpacing);
                DrawPrimitives.DrawShadowedString(spriteBatch, ScreenManager.Font, entry.status, position, textColor, Color.Black, new Vector2(), 1f);
            }
        }
    }

    /// <summary>
    /// Scrolls one line per saved high score leftward at 250 pixels a second, each line in its own
    /// random colour.
    /// </summary>
    public class HighScoreTicker
    {
        private SpriteFont font;

        public List<HighScoreTickerEntry> tickers = new List<HighScoreTickerEntry>();

        private float speedX = -250f;

        /// <summary>
        /// Each line reads rank, gamer name, date in brackets and score, with ranks counting from 1
        /// in list order. Lines sit at y 550 and x 1280 + rank × 1000, so the first starts at 2280
        /// and each next one starts 1000 further right. An empty list gives an empty ticker.
        /// </summary>
        public HighScoreTicker(List<HighScore> highscores, Random r, SpriteFont font)
        {
            this.font = font;
            int count = 1;
            String statement;
            foreach (HighScore h in highscores)
            {
                statement = String.Format("{0}. {1} - ({2}) - {3}",count, h.GamerName, h.DateTime, h.Score);
                tickers.Add(new HighScoreTickerEntry(statement, new Vector2(1280 + count*1000, 550), ColorHelper.getRandomColor(r)));
                count++;
            }
        }

        /// <summary>
        /// A line that passes x -1000 is moved to 1280 + count × 1000; with five scores that is
        /// 6280, the starting point of the fifth line.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
            for (int i = tickers.Count - 1; i >= 0; i--)
            {
                tickers[i].Position.X += speedX * elapsed; 
                if (tickers[i].Position.X < -1000)
                {
                    tickers[i].Position.X = 1280 + (tickers.Count) * 1000;
                }
            }
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            foreach (HighScoreTickerEntry entry in tickers)
            {
                spriteBatch.DrawString(font, entry.text, entry.Position, entry.c);
            }
        }
    }

    /// <summary>
    /// Position is changed in place by HighScoreTicker.Update; c is the text colour.
    /// </summary>
    public class HighScoreTickerEntry
    {
        public String text;
        public Vector2 Position;
        public Color c;

        public HighScoreTickerEntry(String text, Vector2 position, Color c)
        {
            this.text = text;
            this.Position = position;
            this.c = c;
        }
    }

    /// <summary>
    /// text is the second line under the level title and status is the third; DrawEntry may
    /// overwrite status with Cured or Locked.
    /// </summary>
    public class LevelSelectEntry
    {
        public String text;
        public String status;

        public LevelSelectEntry(String text, String status)
        {
            this.text = text;
            this.status = status;
        }
    }
}
