using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace BioShooter.Tests
{
    public class PlayTests
    {
        [Fact]
        public void PatientOneFromLevelSelectPlaysClearsAndEnds()
        {
            GameThread.Run(game =>
            {
                game.SelectPatient(1);
                game.StepUntil<GameplayScreen>();
                Level level = game.level;
                Assert.Equal(1, level.levelIndex);
                Assert.Equal(GameState.Play, game.gameState);

                // Waves come, and a germ shot with its own colour counts toward the infection.
                for (int i = 0; i < 20 && level.enemies.Count == 0; i++)
                    game.Step(60);
                Assert.NotEmpty(level.enemies);
                Enemy germ = level.enemies[0];
                germ.HitTimer = System.TimeSpan.Zero;
                germ.Hit((BulletType)germ.weaknessType, germ.hp, false);
                Assert.Equal(1, level.killCount);

                // Pause and resume.
                game.Press(Keys.Escape);
                game.StepUntil<PauseMenuScreen>();
                Assert.Equal(GameState.Menu, game.gameState);
                game.Press(Keys.Enter);
                game.StepUntil<GameplayScreen>();
                Assert.Equal(GameState.Play, game.gameState);

                // With the count met, the waves run out (ten times
                // waves come quicker here). The boss then comes; killing it clears the level.
                level.killCount = level.killCountNeeded;
                level.WaveTime = 0.1f;
                for (int i = 0; i < 100 && level.boss == null; i++)
                    game.Step(10);
                for (BulletType colour = BulletType.Red; colour <= BulletType.Yellow; colour++)
                {
                    level.boss.HitTimer = System.TimeSpan.Zero;
                    level.boss.Hit(colour, level.boss.HP);
                }
                game.StepUntil<UpgradeScreen>(100);
                Assert.True(level.money > 0);
                Assert.Equal(level.money, game.thisSaveGameData.stats.Money);
                Assert.Equal(2, game.thisSaveGameData.LevelUnlock);

                // Leaving it goes back to the main menu.
                game.Press(Keys.Escape);
                game.StepUntil<MainMenuScreen>();
                Assert.Null(game.level);
            });
        }

        [Fact]
        public void LosingTheLastLifeOffersRetryOrMainMenu()
        {
            GameThread.Run(game =>
            {
                game.SelectPatient(1);
                game.StepUntil<GameplayScreen>();
                game.level.player.Hit(1000);
                game.StepUntil<EndLevelScreen>(60);

                // [A] retries the same patient with a new level.
                Level first = game.level;
                game.Press(Keys.Enter);
                Assert.NotSame(first, game.level);
                Assert.Equal(1, game.level.levelIndex);
                game.StepUntil<GameplayScreen>();

                // [B] goes to the main menu.
                game.level.player.Hit(1000);
                game.StepUntil<EndLevelScreen>(60);
                game.Press(Keys.Escape);
                game.StepUntil<MainMenuScreen>();
                Assert.Null(game.level);
            });
        }
    }
}
