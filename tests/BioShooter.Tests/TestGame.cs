using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using BioShooter;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BioShooter.Tests
{
    /// <summary>
    /// MonoGame binds itself to the thread that made the first game, and a second graphics
    /// device in one process is not reliable headless, so every test runs on one thread with one
    /// game, put back to its start before each test.
    /// </summary>
    static class GameThread
    {
        static readonly AutoResetEvent ready = new AutoResetEvent(false);
        static readonly AutoResetEvent done = new AutoResetEvent(false);
        static Thread thread;
        static TestGame game;
        static Action<TestGame> work;
        static ExceptionDispatchInfo failure;

        public static void Run(Action<TestGame> test)
        {
            if (thread == null)
            {
                thread = new Thread(Loop);
                thread.IsBackground = true;
                thread.Start();
            }
            failure = null;
            work = test;
            ready.Set();
            done.WaitOne();
            if (failure != null)
                failure.Throw();
        }

        static void Loop()
        {
            while (true)
            {
                ready.WaitOne();
                try
                {
                    if (game == null)
                        game = new TestGame();
                    game.Restart();
                    work(game);
                }
                catch (Exception e)
                {
                    failure = ExceptionDispatchInfo.Capture(e);
                }
                done.Set();
            }
        }
    }

    /// <summary>
    /// The real game, started headless, stepped 1/60 s at a time. Keys go to the top screen.
    /// </summary>
    class TestGame : Game1
    {
        TimeSpan total;

        public TestGame()
        {
            Restart();
            RunOneFrame();
        }

        public string SaveDir { get; private set; }

        /// <summary>
        /// As a new start: a save folder of its own and no save in it, no level, the logo screen.
        /// </summary>
        public void Restart()
        {
            SaveDir = Path.Combine(Path.GetTempPath(), "bioshooter-tests", Guid.NewGuid().ToString());
            Environment.SetEnvironmentVariable("BIOSHOOTER_SAVE_DIR", SaveDir);
            if (TextureLoader == null)
                return;
            foreach (GameScreen screen in screenManager.GetScreens())
                screenManager.RemoveScreen(screen);
            thisSaveGameData = new SaveGameData();
            level = null;
            gameState = GameState.Menu;
            GameLoadRequested = false;
            GameSaveRequested = false;
            typeof(Game).GetField("_shouldExit", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(this, false);
            screenManager.AddScreen(new ValroRaLogoScreen(this), null);
        }

        public GameScreen Top
        {
            get { return screenManager.GetScreens().Last(); }
        }

        public bool IsExitRequested
        {
            get { return (bool)typeof(Game).GetField("_shouldExit", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this); }
        }

        /// <summary>
        /// Every frame is updated and the last one drawn, which is enough for the screens that act
        /// in Draw and keeps software rendering quick.
        /// </summary>
        public void Step(int frames = 1)
        {
            for (int i = 0; i < frames; i++)
            {
                TimeSpan elapsed = TimeSpan.FromSeconds(1 / 60.0);
                total += elapsed;
                GameTime gameTime = new GameTime(total, elapsed);
                Update(gameTime);
                if (i == frames - 1)
                    Draw(gameTime);
            }
        }

        /// <summary>
        /// One press of the keys, seen by the top screen, then a frame.
        /// </summary>
        public void Press(params Keys[] keys)
        {
            InputState input = new InputState();
            input.CurrentKeyboardState = new KeyboardState(keys);
            Top.HandleInput(input);
            Step();
        }

        public T StepUntil<T>(int maxFrames = 600) where T : GameScreen
        {
            for (int i = 0; i < maxFrames && !(Top is T); i++)
                Step(10);
            Assert.True(Top is T, "on top: " + Top.GetType().Name);
            return (T)Top;
        }

        /// <summary>
        /// From the title screen to the main menu, with the save loaded.
        /// </summary>
        internal MainMenuScreen ToMainMenu()
        {
            StepUntil<IntroScreen>();
            Press(Keys.Enter);
            StepUntil<TitleScreen>();
            Press(Keys.Enter);
            Step();
            return StepUntil<MainMenuScreen>();
        }

        /// <summary>
        /// Main menu > Play > patient n (moving right n-1 times) > Enter.
        /// </summary>
        public void SelectPatient(int n)
        {
            ToMainMenu();
            Press(Keys.Enter);
            StepUntil<LevelSelectScreen>();
            for (int i = 1; i < n; i++)
                Press(Keys.Right);
            Press(Keys.Enter);
        }
    }
}
