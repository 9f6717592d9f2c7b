/*
 * Builds the main menu and reacts to its choices. The constructor creates the entries, attaches a
 * Selected handler to each, adds entries to MenuEntries in display order and starts the menu
 * music. Handlers do one of three things: push another screen on top of this one through
 * ScreenManager.AddScreen, start a gameplay mode through the loading screen, or change the save
 * data through Game1. Reset and exit first ask for confirmation in a MessageBoxScreen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Input;

namespace BioShooter
{
    /// <summary>
    /// The main menu screen is the first thing displayed when the game starts up.
    /// </summary>
    class MainMenuScreen : MenuScreen
    {
        //Constructor 
        public MainMenuScreen(Game1 game)
            : base("Main Menu", game)
        {
            // Create our menu entries.
            string playGameMenuEntryText;
            // The label is chosen once, when the menu is built, so it reflects LevelUnlock only at
            // that moment; above 20 it reads "Play+".
            if (game.thisSaveGameData.LevelUnlock > 20) {
                playGameMenuEntryText = "Play+";
            } else {
                playGameMenuEntryText = "Play";
            }
            MenuEntry playGameMenuEntry = new MenuEntry(playGameMenuEntryText);
            MenuEntry endlessMenuEntry = new MenuEntry("Endless Infection");
            MenuEntry introMenuEntry = new MenuEntry("View Intro");
            MenuEntry upgradeMenuEntry = new MenuEntry("Upgrade");
            MenuEntry optionsMenuEntry = new MenuEntry("Options");
            MenuEntry freeMoneyMenuEntry = new MenuEntry("Free Money!");
            MenuEntry controlsMenuEntry = new MenuEntry("Controls");
            MenuEntry resetMenuEntry = new MenuEntry("Reset Save Data");
            MenuEntry unlockAllEntry = new MenuEntry("Unlock All Levels");
            MenuEntry highScoreMenuEntry = new MenuEntry("Endless Infection - High Scores");
            MenuEntry exitMenuEntry = new MenuEntry("Exit");
            MenuEntry creditsMenuEntry = new MenuEntry("Credits");
                              
            // Hook up menu event handlers.
            playGameMenuEntry.Selected += LevelEntrySelected;
            endlessMenuEntry.Selected += EndlessEntrySelected;
            introMenuEntry.Selected += IntroEntrySelected;
            optionsMenuEntry.Selected += OptionsMenuEntrySelected;
            upgradeMenuEntry.Selected += UpgradeMenuEntrySelected;
            freeMoneyMenuEntry.Selected += BuffMoneySelected;//Cheat _____________________________________________________
            creditsMenuEntry.Selected += CreditsSelected;
            controlsMenuEntry.Selected += ControlsSelected;
            resetMenuEntry.Selected += ResetSelected;
            unlockAllEntry.Selected += UnlockAll;
            highScoreMenuEntry.Selected += HighScoresSelected;
            // Selecting Exit is handled by OnCancel, the same path used for cancelling the menu,
            // so it ends in the same confirmation logic.
            exitMenuEntry.Selected += OnCancel;
            // Add entries to the menu.
            MenuEntries.Add(playGameMenuEntry);
            // Entries appear on screen in the order they are added here.
            MenuEntries.Add(upgradeMenuEntry);
            MenuEntries.Add(optionsMenuEntry);
            MenuEntries.Add(controlsMenuEntry);
            MenuEntries.Add(creditsMenuEntry);
            MenuEntries.Add(introMenuEntry);
            MenuEntries.Add(resetMenuEntry);
            MenuEntries.Add(exitMenuEntry);
            // Menu music is started every time a main menu is constructed.
            game.gameAudio.playMusic("Menu");
        }

        //Event Handlers   

        /// <summary>
        /// Event handler for when the Play Game menu entry is selected.
        /// </summary>
        void LevelEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // AddScreen leaves this menu underneath, so closing the level select returns here.
            ScreenManager.AddScreen(new LevelSelectScreen(game), e.PlayerIndex);
        }

        /// <summary>
        /// Event handler for when the Options menu entry is selected.
        /// </summary>
        void OptionsMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.AddScreen(new OptionsMenuScreen(game), e.PlayerIndex);
        }
        void ControlsSelected(object sender, PlayerIndexEventArgs e) {
            ScreenManager.AddScreen(new ControlsMenuScreen(game), e.PlayerIndex);
        }
        void UpgradeMenuEntrySelected(object sender, PlayerIndexEventArgs e) {
            ScreenManager.AddScreen(new UpgradeScreen(game, false), e.PlayerIndex);
        }
        void IntroEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.AddScreen(new IntroScreen(game, true), e.PlayerIndex);
            // Unlike the other choices, the intro replaces the menu: this screen exits right after
            // the intro is added.
            ExitScreen();
        }
        void BuffMoneySelected(object sender, PlayerIndexEventArgs e)
        {
            // Adds 100000 straight to the money in the in-memory save data; no save is written
            // here.
            game.thisSaveGameData.stats.Money += 100000;
        }
        void CreditsSelected(object sender, PlayerIndexEventArgs e) {
            // Gameplay is loaded through the loading screen first, then the game state is set to
            // Play before the credits are started on the game object. The endless handler below
            // follows the same order.
            LoadingScreen.Load(ScreenManager, true, e.PlayerIndex, new GameplayScreen(game));
            game.gameState = GameState.Play;
            game.StartCredits();
        }

        void EndlessEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            LoadingScreen.Load(ScreenManager, true, e.PlayerIndex, new GameplayScreen(game));
            game.gameState = GameState.Play;
            game.StartEndless();
        }
        void HighScoresSelected(object sender, PlayerIndexEventArgs e)
        {
            // The high score screen is opened with null as its second argument.
            ScreenManager.AddScreen(new HighScoreScreen(game, null), e.PlayerIndex);
        }
        /// <summary>
        /// Event handler for when the Reset Save Data menu entry is selected.
        /// </summary>
        void ResetSelected(object sender, PlayerIndexEventArgs e)
        {
            // Nothing is erased unless the box is accepted; cancelling it just closes it.
            MessageBoxScreen confirmResetMessageBox = new MessageBoxScreen("This will erase all your saved progress.  Continue?");

            confirmResetMessageBox.Accepted += ConfirmResetMessageBoxAccepted;

            ScreenManager.AddScreen(confirmResetMessageBox, e.PlayerIndex);
        }
        void UnlockAll(object sender, PlayerIndexEventArgs e)
        {
            game.UnlockAll();
        }

        /// <summary>
        /// When the user cancels the main menu, ask if they want to exit the game.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
            // In trial mode with a gamer signed in on that controller, the player is offered a
            // purchase instead. Accepting starts the purchase flow, while declining goes to the
            // exit handler and quits the game. In every other case, including when no gamer is
            // signed in, a plain exit confirmation is shown.
            if (Guide.IsTrialMode && Gamer.SignedInGamers[playerIndex] != null)
            {
                MessageBoxScreen confirmEndTrialMessageBox = new MessageBoxScreen("Do you want to purchase the full game?");
                confirmEndTrialMessageBox.Accepted += ConfirmPurchaseMessageBox;
                confirmEndTrialMessageBox.Cancelled += ConfirmExitMessageBoxAccepted;

                ScreenManager.AddScreen(confirmEndTrialMessageBox, playerIndex);
            }
            else
            {
                MessageBoxScreen confirmExitMessageBox = new MessageBoxScreen("Are you sure you want to exit the game?");

                confirmExitMessageBox.Accepted += ConfirmExitMessageBoxAccepted;

                ScreenManager.AddScreen(confirmExitMessageBox, playerIndex);
            }
        }
        void ConfirmPurchaseMessageBox(object sender, PlayerIndexEventArgs e)
        {
            game.PurchaseGame(e.PlayerIndex);
        }

        void ConfirmExitMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {
            // Exits through the XNA Game object owned by the screen manager.
            this.ScreenManager.Game.Exit();
        }
        void ConfirmResetMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {
            game.ResetGameSave();
        }
    }
}
