/*
 * Checks that progress written through the game's save request comes back through its load
 * request, and that a missing or broken save file gives a new save with default values. Each test
 * gets its own empty save folder from Restart, and a save or load only takes place when game.Step
 * runs a frame after the flag is set.
 */
using System.IO;
using Xunit;

namespace BioShooter.Tests
{
    public class SaveTests
    {
        [Fact]
        public void ProgressIsWrittenAndReadBackThroughTheGame()
        {
            GameThread.Run(game =>
            {
                game.ToMainMenu();
                SaveGameData save = game.thisSaveGameData;
                save.stats.Money = 4321;
                save.stats.Upgrade(UpgradeType.HP);
                save.LevelUnlock = 5;
                save.HighScoreList.Add(new HighScore("Player 1", "1/2/2026", 777));
                game.GameSaveRequested = true;
                // The save runs inside the frame, not when the flag is set.
                game.Step();

                // A fresh object is put in place first, so the values checked below can only come
                // from the file.
                game.thisSaveGameData = new SaveGameData();
                game.GameLoadRequested = true;
                game.Step();

                Assert.NotSame(save, game.thisSaveGameData);
                Assert.Equal(save.stats.Money, game.thisSaveGameData.stats.Money);
                // One HP upgrade reads back as level 1.
                Assert.Equal(1, game.thisSaveGameData.stats.UpgradeHP);
                Assert.Equal(save.stats.TotalHP, game.thisSaveGameData.stats.TotalHP);
                Assert.Equal(5, game.thisSaveGameData.LevelUnlock);
                Assert.Equal(777, Assert.Single(game.thisSaveGameData.HighScoreList).Score);
            });
        }

        [Fact]
        public void MissingOrBrokenSaveGivesANewOne()
        {
            GameThread.Run(game =>
            {
                // The per-test folder from Restart holds no save yet.
                Assert.False(File.Exists(SaveGameData.FilePath));
                game.ToMainMenu();
                Assert.Equal(1, game.thisSaveGameData.LevelUnlock);

                game.thisSaveGameData.LevelUnlock = 9;
                // The folder may not exist yet, so it is made before the file is written.
                Directory.CreateDirectory(game.SaveDir);
                // XML cut off after an open tag, so it cannot be read.
                File.WriteAllText(SaveGameData.FilePath, "<SaveGameData><LevelUnlock>");
                game.GameLoadRequested = true;
                game.Step();
                // The broken file gives a new save: LevelUnlock goes back from 9 to 1 and Money is
                // 0.
                Assert.Equal(1, game.thisSaveGameData.LevelUnlock);
                Assert.Equal(0, game.thisSaveGameData.stats.Money);
            });
        }
    }
}
