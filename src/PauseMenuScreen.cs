using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace BioShooter
{
    /// <summary>
    /// The pause menu comes up over the top of the game,
    /// giving the player options to resume or quit.
    /// </summary>
    class PauseMenuScreen : MenuScreen
    {
        #region Initialization

        /// <summary>
        /// Constructor.
        /// </summary>
        public PauseMenuScreen(Game1 game)
            : base("Paused", game)
        {
            // Create our menu entries.
            MenuEntry resumeGameMenuEntry = new MenuEntry("Resume Game");
            // This entry is wired to a handler but never added to MenuEntries, so it is not shown.
            MenuEntry upgradeMenuEntry = new MenuEntry("Upgrade");
            MenuEntry optionsMenuEntry = new MenuEntry("Options");
            MenuEntry quitGameMenuEntry = new MenuEntry("Quit Game");

            // Hook up menu event handlers.
            resumeGameMenuEntry.Selected += OnCancel;
            upgradeMenuEntry.Selected += UpgradeMenuEntrySelected;
            optionsMenuEntry.Selected += OptionsMenuEntrySelected;
            quitGameMenuEntry.Selected += QuitGameMenuEntrySelected;

            // Add entries to the menu.
            MenuEntries.Add(resumeGameMenuEntry);
            // Display order is Resume, Options, Quit.
            MenuEntries.Add(optionsMenuEntry);
            MenuEntries.Add(quitGameMenuEntry);
        }

        #endregion

        #region Handle Input


        /// <summary>
        /// Event handler for when the Options menu entry is selected
        /// </summary>
        void OptionsMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Stacks the options screen over the pause menu, so backing out of options returns
            // here.
            ScreenManager.AddScreen(new OptionsMenuScreen(game), e.PlayerIndex);
        }

        /// <summary>
        /// Event handler for when the Quit Game menu entry is selected.
        /// </summary>
        void QuitGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            MessageBoxScreen confirmQuitMessageBox = new MessageBoxScreen(
                "Are you sure you want to quit this game?");

            confirmQuitMessageBox.Accepted += ConfirmQuitMessageBoxAccepted;

            // Passes ControllingPlayer so that only that player can answer the prompt.
            ScreenManager.AddScreen(confirmQuitMessageBox, ControllingPlayer);
        }


        /// <summary>
        /// Event handler for when the user selects ok on the "are you sure
        /// you want to quit" message box. This uses the loading screen to
        /// transition from the game back to the main menu screen.
        /// </summary>
        void ConfirmQuitMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {
            // Clears every screen and loads the background and main menu; the true flag shows the
            // loading screen.
            LoadingScreen.Load(ScreenManager, true, e.PlayerIndex,
                                               new BackgroundScreen(game),
                                                new MainMenuScreen(game));
            // Called after the screen transition is queued.
            game.EndGame();
        }


        void UpgradeMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Opens the upgrade screen with false as its second argument.
            ScreenManager.AddScreen(new UpgradeScreen(game, false), e.PlayerIndex);
        }

        #endregion
    }
}
