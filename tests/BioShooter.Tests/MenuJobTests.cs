/*
 * xUnit tests that drive the main menu by key presses in a running TestGame. Each test opens one
 * entry and checks what it changed: purchases and the save file, sound options, the controls and
 * intro screens, the credits level, save reset, and endless-mode high scores. GameThread.Run hands
 * each test a game, Pick moves the selection down from the main menu, and StepUntil is called with
 * the screen type expected next. Shared state such as game options and trial mode is put back in
 * finally blocks, so a failed assertion does not carry it into later tests.
 */
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Xunit;

namespace BioShooter.Tests
{
    /// <summary>
    /// The main menu's entries, each picked as a player picks it.
    /// </summary>
    public class MenuJobTests
    {
        /// <summary>
        /// entry counts Down presses from the main menu reached by ToMainMenu. The tests below use
        /// 1 for upgrades, 2 for options, 3 for controls, 4 for credits and 5 for the intro.
        /// </summary>
        static void Pick(TestGame game, int entry)
        {
            game.ToMainMenu();
            for (int i = 0; i < entry; i++)
                game.Press(Keys.Down);
            game.Press(Keys.Enter);
        }

        [Fact]
        public void UpgradeBuysWhatTheMoneyAndTheCapAllowAndSavesIt()
        {
            GameThread.Run(game =>
            {
                Pick(game, 1);
                BotStats stats = game.thisSaveGameData.stats;
                // Money is set before the screen opens; 1500 covers the first Speed level only.
                stats.Money = 1500;
                game.StepUntil<UpgradeScreen>();

                // Speed, the first entry, costs 1000.
                game.Press(Keys.Enter);
                // 1500 - 1000 leaves 500. The purchase also set GameSaveRequested, so a save file
                // is expected to exist.
                Assert.Equal(500, stats.Money);
                Assert.Equal(1, stats.UpgradeSpeed);
                Assert.True(File.Exists(SaveGameData.FilePath));

                // The next level costs 2000: refused.
                game.Press(Keys.Enter);
                // 500 is below 2000, so UpgradeSelected takes the refusal branch and neither value
                // changes.
                Assert.Equal(500, stats.Money);
                Assert.Equal(1, stats.UpgradeSpeed);

                // In trial mode the cap is one level lower.
                stats.Money = 100000;
                // With money no longer the limit, the second level is bought and the third
                // refused. Only CanUpgradeTrial can refuse it, because Guide.IsTrialMode stays
                // true here.
                game.Press(Keys.Enter);
                Assert.Equal(2, stats.UpgradeSpeed);
                game.Press(Keys.Enter);
                Assert.Equal(2, stats.UpgradeSpeed);

                // Opened from the menu, cancel takes the ExitScreen branch back to the main menu.
                game.Press(Keys.Escape);
                game.StepUntil<MainMenuScreen>();
            });
        }

        [Fact]
        public void OptionsApplyAtOnce()
        {
            GameThread.Run(game =>
            {
                Pick(game, 2);
                game.StepUntil<OptionsMenuScreen>();
                // The finally block turns sound and music back on, so later tests start with both
                // on even if an assertion fails.
                try
                {
                    // Enter on the first option switches sound off at once, with no confirmation
                    // step.
                    game.Press(Keys.Enter);
                    Assert.Equal(GameOptions.SoundOptions.Off, game.options.soundOption);

                    game.Press(Keys.Down);
                    game.Press(Keys.Enter);
                    Assert.Equal(GameOptions.MusicOptions.Off, game.options.musicOption);
                    Assert.Equal(MediaState.Paused, MediaPlayer.State);

                    game.Press(Keys.Down);
                    game.Press(Keys.Enter);
                    Assert.Equal(0.75f, SoundEffect.MasterVolume);

                    game.Press(Keys.Down);
                    game.Press(Keys.Enter);
                    Assert.Equal(0.5f, MediaPlayer.Volume);

                    // Music back on resumes the song.
                    game.Press(Keys.Up);
                    // Two Up presses move from the music-volume entry back to the music toggle.
                    game.Press(Keys.Up);
                    game.Press(Keys.Enter);
                    Assert.Equal(MediaState.Playing, MediaPlayer.State);
                }
                finally
                {
                    game.options.soundOption = GameOptions.SoundOptions.On;
                    game.options.musicOption = GameOptions.MusicOptions.On;
                }
            });
        }

        [Fact]
        public void ControlsShowAndGoBack()
        {
            GameThread.Run(game =>
            {
                Pick(game, 3);
                game.StepUntil<ControlsMenuScreen>();
                game.Press(Keys.Escape);
                game.StepUntil<MainMenuScreen>();
            });
        }

        [Fact]
        public void CreditsSpellEachLineInGermsThenReturnToTheMenu()
        {
            GameThread.Run(game =>
            {
                Pick(game, 4);
                game.StepUntil<GameplayScreen>();
                Level level = game.level;
                // The credits run as a level with index 99.
                Assert.Equal(99, level.levelIndex);

                // Shoot every word away as it comes.
                int words = 0;
                // The 100-step cap stops the loop if the credits never end. The loop also stops as
                // soon as game.level becomes null.
                for (int i = 0; i < 100 && game.level != null; i++)
                {
                    game.Step();
                    if (level.enemies.Count > 0)
                        words++;
                    // Clearing the enemies after each step acts as shooting them so the next word
                    // can come. A step that finds enemies counts as one word.
                    level.enemies.Clear();
                }
                // One word is expected per credit line, so the count must equal the length of
                // Credits.getCreditList().
                Assert.Equal(Credits.getCreditList().Count, words);
                game.StepUntil<MainMenuScreen>();
                Assert.Null(game.level);
            });
        }

        [Fact]
        public void ViewIntroReturnsToTheMainMenu()
        {
            GameThread.Run(game =>
            {
                Pick(game, 5);
                game.StepUntil<IntroScreen>();
                game.Press(Keys.Enter);
                game.StepUntil<MainMenuScreen>();
            });
        }

        [Fact]
        public void ResetSaveDataOnlyWhenConfirmed()
        {
            GameThread.Run(game =>
            {
                game.ToMainMenu();
                game.thisSaveGameData.stats.Money = 5000;
                game.thisSaveGameData.LevelUnlock = 7;
                // Six Down presses reach the reset entry, the seventh item.
                for (int i = 0; i < 6; i++)
                    game.Press(Keys.Down);

                game.Press(Keys.Enter);
                game.StepUntil<MessageBoxScreen>();
                // Escape declines the confirmation, so the unlock stays at 7.
                game.Press(Keys.Escape);
                Assert.Equal(7, game.thisSaveGameData.LevelUnlock);

                game.StepUntil<MainMenuScreen>();
                // The selection still rests on the reset entry, so Enter opens the box again.
                game.Press(Keys.Enter);
                game.StepUntil<MessageBoxScreen>();
                game.Press(Keys.Enter);
                Assert.Equal(1, game.thisSaveGameData.LevelUnlock);
                Assert.Equal(0, game.thisSaveGameData.stats.Money);
                // Load reads the file back, which shows the reset was saved as well as applied.
                Assert.Equal(1, SaveGameData.Load().LevelUnlock);
            });
        }

        [Fact]
        public void EndlessScoreEntersTheHighScoresInOrder()
        {
            GameThread.Run(game =>
            {
                game.ToMainMenu();
                game.thisSaveGameData.LevelUnlock = 21;
                // Two scores are seeded so that the new 200 must land between them.
                game.thisSaveGameData.HighScoreList.Add(new HighScore("A", "1/1/2026", 300));
                game.thisSaveGameData.HighScoreList.Add(new HighScore("B", "1/1/2026", 100));
                game.Press(Keys.Enter);
                game.StepUntil<LevelSelectScreen>();

                // Left from the first patient wraps to the endless entry.
                Guide.IsTrialMode = false;
                // Full mode is needed for the endless entry, and it is restored in finally so
                // later tests stay in trial mode.
                try
                {
                    game.Press(Keys.Left);
                    game.Press(Keys.Enter);
                }
                finally
                {
                    Guide.IsTrialMode = true;
                }
                game.StepUntil<GameplayScreen>();
                // Endless play runs as level index 98.
                Assert.Equal(98, game.level.levelIndex);

                game.level.Score = 200;
                // A 1000-point hit takes the last life and ends the run with a score of 200.
                game.level.player.Hit(1000);
                game.StepUntil<HighScoreScreen>(60);
                // Scores are kept in descending order, and with nobody signed in the new entry
                // gets the name Player 1.
                Assert.Equal(new long[] { 300, 200, 100 }, game.thisSaveGameData.HighScoreList.Select(h => h.Score));
                Assert.Equal("Player 1", game.thisSaveGameData.HighScoreList[1].GamerName);

                game.Press(Keys.Enter);
                // Enter on the high-score screen moves on to the end-of-level screen.
                game.StepUntil<EndLevelScreen>();
            });
        }
    }
}
