/*
 * Checks the rules of play against a level the game builds itself: bullet colour against a germ's
 * weakness, the claw's grab, return and absorb cycle, particle curves, bomb charge and blast, and
 * level-select locks. Each test runs inside GameThread.Run on the one shared game, and Restart
 * puts that game back to the logo screen first. A test starts a level or walks the menus, sets up
 * the case it needs by hand, and drives the level frame by frame with a fixed 1/60 s GameTime.
 * Loops that wait for a state stop at a frame cap, so a state that never comes fails the assert
 * after the loop instead of hanging.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace BioShooter.Tests
{
    /// <summary>
    /// The rules play rests on, in a level the game itself builds.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Total time stays at zero and is reused for every update, so only the 1/60 s elapsed time
        /// moves the level on.
        /// </summary>
        static readonly GameTime Frame = new GameTime(TimeSpan.Zero, TimeSpan.FromSeconds(1 / 60.0));

        /// <summary>
        /// Starts a game through the game's own entry point with argument 1 and hands back the
        /// level it made, so tests work on a real level and not one built by hand.
        /// </summary>
        static Level StartLevel(TestGame game)
        {
            game.StartNewGame(1);
            return game.level;
        }

        [Fact]
        public void OnlyTheWeaknessColourHurtsAGerm()
        {
            GameThread.Run(game =>
            {
                Level level = StartLevel(game);
                // A germ with 30 hp that only blue hurts, placed away from the player.
                Enemy germ = new Enemy(level, new Vector2(800, 300), EnemyType.Normal, EnemyWeaknessType.Blue, 30, 5);
                // Zeroed before spawning, because the asserts below expect the very first matching
                // bullet to do damage.
                germ.HitTimer = TimeSpan.Zero;
                level.SpawnEnemy(germ);

                // The red bullet starts on top of the germ with no velocity, so it meets the germ
                // within one update.
                level.SpawnBullet(BulletType.Red, 10, germ.Position, Vector2.Zero, true);
                level.Update(Frame);
                // The wrong colour is used up with no damage: the bullet list is empty and hp
                // stays at 30.
                Assert.Empty(level.playerBullets);
                Assert.Equal(30, germ.hp);

                level.SpawnBullet(BulletType.Blue, 10, germ.Position, Vector2.Zero, true);
                level.Update(Frame);
                // Blue matches the weakness, so hp goes from 30 down by the bullet's 10 to 20.
                Assert.Equal(20, germ.hp);
            });
        }

        [Fact]
        public void ClawGrabsACellAndAbsorbingARedCellRepairs()
        {
            GameThread.Run(game =>
            {
                Level level = StartLevel(game);
                Claw claw = level.player.claw;
                // A red cell 150 units to the right of the player, in the direction the claw is
                // thrown.
                Cell cell = new Cell(level, level.player.Position + new Vector2(150, 0), Vector2.Zero, 0, CellType.Red);
                level.cells.Add(cell);
                // HP is lowered to 10 so a repair can be seen when TotalHP comes back.
                game.thisSaveGameData.stats.HP = 10;

                claw.UseClaw(new Vector2(1, 0));
                Assert.Equal(ClawState.Open, claw.state);
                // At most 120 frames (2 s) while the claw is still open; the assert after the loop
                // fails if it never grabs.
                for (int i = 0; i < 120 && claw.state == ClawState.Open; i++)
                    level.Update(Frame);
                Assert.Equal(ClawState.Grab, claw.state);
                // A grabbed cell leaves the level's cell list and belongs to the claw.
                Assert.DoesNotContain(cell, level.cells);

                for (int i = 0; i < 120 && claw.state != ClawState.Retract; i++)
                    level.Update(Frame);
                Assert.NotNull(claw.cell);

                claw.UseClawScan();
                // Absorbing a red cell fills HP back to TotalHP.
                Assert.Equal(game.thisSaveGameData.stats.TotalHP, game.thisSaveGameData.stats.HP);
                // Scanning again while it is absorbed gives nothing more.
                game.thisSaveGameData.stats.HP = 10;
                claw.UseClawScan();
                Assert.Equal(10, game.thisSaveGameData.stats.HP);
                // 70 frames, a little over a second, after which the absorbed cell is gone from
                // the claw.
                for (int i = 0; i < 70; i++)
                    level.Update(Frame);
                Assert.Null(claw.cell);
            });
        }

        [Theory]
        [InlineData(1, 0)]
        [InlineData(0, -1)]
        public void ClawThatCatchesNothingComesBackEmpty(int x, int y)
        {
            GameThread.Run(game =>
            {
                Level level = StartLevel(game);
                Claw claw = level.player.claw;

                claw.UseClaw(new Vector2(x, y));
                for (int i = 0; i < 120 && claw.state == ClawState.Open; i++)
                    level.Update(Frame);
                // An empty throw ends open and moves to Shut, with nothing caught.
                Assert.Equal(ClawState.Shut, claw.state);
                // It comes back at a slower frame rate than it went out, so not along the same steps.
                GameTime slowFrame = new GameTime(TimeSpan.Zero, TimeSpan.FromSeconds(1 / 50.0));
                for (int i = 0; i < 120 && claw.state == ClawState.Shut; i++)
                    level.Update(slowFrame);
                Assert.Equal(ClawState.Retract, claw.state);
                // The claw returns holding neither a cell nor an enemy.
                Assert.Null(claw.cell);
                Assert.Null(claw.enemy);
            });
        }

        [Fact]
        public void CurvedParticlesFollowTheSystemsCurves()
        {
            GameThread.Run(game =>
            {
                Level level = StartLevel(game);
                // The system is made only so its curve table can be read.
                AbsorbParticle system = new AbsorbParticle(level, 1, Color.White);
                // curveDictionary is private to VectorParticleSystem, so reflection reads it off
                // the AbsorbParticle instance.
                var curves = (Dictionary<string, Curve>)typeof(VectorParticleSystem)
                    .GetField("curveDictionary", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(system);
                // Both curve types and Random are tried with the same start, so each is held to
                // the same outcome.
                foreach (VectorParticle.ParticleType type in new[] { VectorParticle.ParticleType.CurveSine, VectorParticle.ParticleType.CurveCos, VectorParticle.ParticleType.Random })
                {
                    VectorParticle p = new VectorParticle();
                    // Starts at (100, 300) with one vector of (60, 0) in the first list and an
                    // empty second list.
                    p.Initialize(new Vector2(100, 300), new List<Vector2> { new Vector2(60, 0) }, new List<Vector2>(), 1, 1, 0, type, curves, Color.White, game.WhitePixel);
                    for (int i = 0; i < 20; i++)
                        p.Update(1 / 60f);
                    Assert.True(p.Position.X > 100);
                    // Y must change from 300, so the path bends and is not a straight line along
                    // the (60, 0) vector.
                    Assert.NotEqual(300f, p.Position.Y);
                }
            });
        }

        [Fact]
        public void HeldClawChargesABombThatFliesOnReleaseAndBlastsGermsInRange()
        {
            GameThread.Run(game =>
            {
                Level level = StartLevel(game);
                BotStats stats = game.thisSaveGameData.stats;
                Claw claw = level.player.claw;
                // A white cell placed in the claw by hand, so no grab is needed first.
                claw.cell = new Cell(level, level.player.Position, Vector2.Zero, 0, CellType.White);
                // The meter starts full, so the charge has a target to reach.
                stats.availBombDamage = stats.BombDmg;

                // A new press turns the held cell into a charging bomb; holding charges it.
                game.gameInput.ShootButton.Update(true);
                level.Update(Frame);
                Assert.Equal(ClawState.Charge, claw.state);
                // 90 frames (1.5 s) of holding; stats.Update runs with the level so the charge can
                // grow.
                for (int i = 0; i < 90; i++)
                {
                    game.gameInput.ShootButton.Update(true);
                    stats.Update(Frame);
                    level.Update(Frame);
                }
                // After the hold, the charge equals the whole meter.
                Assert.Equal(stats.availBombDamage, stats.curBombDamage);

                // Releasing throws it.
                game.gameInput.ShootButton.Update(false);
                level.Update(Frame);
                // Two updates after release before the bomb is checked.
                level.Update(Frame);
                Bomb bomb = Assert.Single(level.bombs);
                Assert.Equal(ClawState.Retract, claw.state);
                Assert.Null(claw.cell);

                // It bursts on the first germ it meets and hurts those within its radius only.
                Enemy near = new Enemy(level, bomb.Position + new Vector2(100, 0), EnemyType.Normal, EnemyWeaknessType.Red, 10, 5);
                // Further than BombRadius past the near germ, so only the near one lies within the
                // blast.
                Enemy far = new Enemy(level, bomb.Position + new Vector2(100 + stats.BombRadius + 100, 0), EnemyType.Normal, EnemyWeaknessType.Red, 10, 5);
                near.HitTimer = TimeSpan.Zero;
                far.HitTimer = TimeSpan.Zero;
                level.SpawnEnemy(near);
                level.SpawnEnemy(far);
                // The bomb is stepped on its own, up to 120 frames, until it removes itself from
                // the level's bomb list.
                for (int i = 0; i < 120 && level.bombs.Count > 0; i++)
                    bomb.Update(Frame);

                Assert.Empty(level.bombs);
                Assert.DoesNotContain(near, level.enemies);
                Assert.Contains(far, level.enemies);
                // The burst also switches the bloom effect to BombExplode.
                Assert.Equal(BloomEffects.BombExplode, game.bloom.settings.currentEffect);
                // A bomb kill does not refill the bomb meter.
                Assert.Equal(0, stats.availBombDamage);
            });
        }

        [Fact]
        public void LevelSelectKeepsLockedPatientsShutAndTrialPlayersPastTen()
        {
            GameThread.Run(game =>
            {
                game.ToMainMenu();
                game.Press(Keys.Enter);
                // Enter on the main menu opens level select on patient 1.
                game.StepUntil<LevelSelectScreen>();

                // Patient 2 is locked on a new save.
                game.Press(Keys.Right);
                game.Press(Keys.Enter);
                Assert.IsType<LevelSelectScreen>(game.Top);
                // Enter on a locked patient leaves the screen in place and starts no level.
                Assert.Null(game.level);

                // Patient 11 asks the trial player to buy the full game instead.
                game.thisSaveGameData.LevelUnlock = 20;
                // Nine more Right presses move from patient 2 to patient 11.
                for (int i = 2; i <= 10; i++)
                    game.Press(Keys.Right);
                game.Press(Keys.Enter);
                game.StepUntil<MessageBoxScreen>();
                game.Press(Keys.Enter);
                // Confirming the box does not leave trial mode and starts no level.
                Assert.True(Guide.IsTrialMode);
                Assert.Null(game.level);

                game.StepUntil<LevelSelectScreen>();
                // Guide.IsTrialMode is static and outlives this test on the shared game thread, so
                // the finally below turns it back on even if the assert fails.
                Guide.IsTrialMode = false;
                try
                {
                    game.Press(Keys.Enter);
                    Assert.Equal(11, game.level.levelIndex);
                }
                finally
                {
                    Guide.IsTrialMode = true;
                }
            });
        }
    }
}
