/*
 * Walks the opening screens in order, logo, intro, title, then main menu with music playing, and
 * checks main menu moves and the exit confirmation. Keys go to the top screen through Press, and
 * StepUntil runs frames until the expected screen is on top.
 */
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Xunit;

namespace BioShooter.Tests
{
    public class StartTests
    {
        [Fact]
        public void LogoGivesWayToIntroThenTitleThenMainMenuWithItsSong()
        {
            GameThread.Run(game =>
            {
                Assert.IsType<ValroRaLogoScreen>(game.Top);
                // 220 frames at 1/60 s, about 3.7 s, is long enough for the logo to give way to
                // the intro.
                game.Step(220);
                Assert.IsType<IntroScreen>(game.Top);

                game.Press(Keys.Enter);
                game.StepUntil<TitleScreen>();
                // A background screen stays under the title screen.
                Assert.Contains(game.screenManager.GetScreens(), s => s is BackgroundScreen);

                game.Press(Keys.Enter);
                game.StepUntil<MainMenuScreen>();
                // The main menu song is playing.
                Assert.Equal(MediaState.Playing, MediaPlayer.State);
            });
        }

        [Fact]
        public void MainMenuMovesWrapsAndAsksBeforeExit()
        {
            GameThread.Run(game =>
            {
                game.ToMainMenu();

                // Down from Play is Upgrade.
                game.Press(Keys.Down);
                game.Press(Keys.Enter);
                game.StepUntil<UpgradeScreen>();
                game.Press(Keys.Escape);
                game.StepUntil<MainMenuScreen>();

                // Up from Play wraps to Exit, which asks first; cancel keeps the game.
                game.Press(Keys.Up);
                game.Press(Keys.Up);
                game.Press(Keys.Enter);
                game.StepUntil<MessageBoxScreen>();
                // Escape on the confirmation cancels it and leaves the game running.
                game.Press(Keys.Escape);
                game.StepUntil<MainMenuScreen>();
                // IsExitRequested reads Game's private _shouldExit flag.
                Assert.False(game.IsExitRequested);

                // Escape on the main menu also asks before quitting.
                game.Press(Keys.Escape);
                game.StepUntil<MessageBoxScreen>();
                game.Press(Keys.Enter);
                // Enter confirms, and the exit is requested.
                Assert.True(game.IsExitRequested);
            });
        }
    }
}
