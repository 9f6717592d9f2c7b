using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;

namespace BioShooter
{
    /// <summary>
    /// Spends money on the nanobot. An upgrade is bought when the money covers its cost and its
    /// level cap (the lower trial cap in trial mode) allows it. Opened after a cleared patient,
    /// leaving it goes back to the main menu; from a menu, it returns there.
    /// </summary>
    class UpgradeScreen : MenuScreen
    {
        bool isEndLevel;

        public UpgradeScreen(Game1 game, bool isEndLevel)
            : base("Upgrade", game)
        {
            this.isEndLevel = isEndLevel;

            foreach (UpgradeType type in Enum.GetValues(typeof(UpgradeType)))
            {
                MenuEntry entry = new MenuEntry(type.ToString());
                entry.Selected += UpgradeSelected;
                MenuEntries.Add(entry);
            }
        }

        void UpgradeSelected(object sender, PlayerIndexEventArgs e)
        {
            BotStats stats = game.thisSaveGameData.stats;
            UpgradeType type = (UpgradeType)menuEntries.IndexOf((MenuEntry)sender);
            bool canUpgrade = Guide.IsTrialMode ? stats.CanUpgradeTrial(type) : stats.CanUpgrade(type);

            if (canUpgrade && stats.Money >= stats.GetCost(type))
            {
                stats.Upgrade(type);
                game.gameAudio.playSound("Money");
                game.GameSaveRequested = true;
            }
            else
            {
                game.gameAudio.playSound("Error");
            }
        }

        protected override void OnCancel(PlayerIndex playerIndex)
        {
            if (isEndLevel)
            {
                LoadingScreen.Load(ScreenManager, true, playerIndex, new BackgroundScreen(game), new MainMenuScreen(game));
                game.EndGame();
            }
            else
            {
                ExitScreen();
            }
        }

        /// <summary>
        /// The upgrades stand in a column on the left with their icon and level; the selected
        /// one's text and cost are on the right.
        /// </summary>
        protected override void UpdateMenuEntryLocations()
        {
            for (int i = 0; i < menuEntries.Count; i++)
            {
                menuEntries[i].Position = new Vector2(180 - (float)Math.Pow(TransitionPosition, 2) * 256, 230 + i * 40);
            }
        }

        public override void Draw(GameTime gameTime)
        {
            BotStats stats = game.thisSaveGameData.stats;
            UpgradeType selected = (UpgradeType)selectedEntry;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            Color color = Color.White * TransitionAlpha;

            ScreenManager.FadeBackBufferToBlack(TransitionAlpha * 2 / 3);
            base.Draw(gameTime);

            spriteBatch.Begin();
            for (int i = 0; i < menuEntries.Count; i++)
            {
                Vector2 position = menuEntries[i].Position;
                spriteBatch.Draw(game.TextureLoader.menuTextures.UpgradeIcons[i], new Rectangle((int)position.X - 50, (int)position.Y - 18, 36, 36), color);
                spriteBatch.DrawString(game.medFont, stats.GetUpgradeBoxText((UpgradeType)i), position + new Vector2(260, -10), color);
            }

            Rectangle textRectangle = new Rectangle(640, 260, 560, 200);
            spriteBatch.DrawString(game.medFont, WordWrapper.WrapWord(stats.GetUpgradeText(selected), game.medFont, textRectangle, 1), new Vector2(textRectangle.X, textRectangle.Y), color);
            spriteBatch.DrawString(game.bigFont, "Cost: $" + stats.GetCost(selected), new Vector2(640, 480), color);
            spriteBatch.DrawString(game.bigFont, "Money: $" + stats.Money, new Vector2(640, 530), color);
            spriteBatch.End();
        }
    }
}
