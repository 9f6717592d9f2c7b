/*
 * Four entries each show one setting and change it on select. Each writes straight to
 * game.options, applies the change, then relabels every entry through SetMenuEntryText. Back
 * reuses OnCancel. The order of the MenuEntries.Add calls sets both the on-screen order and the
 * index that up and down move through.
 */
using Microsoft.Xna.Framework;

namespace BioShooter
{
    /// <summary>
    /// Sound and music on or off, and their volumes; each change applies at once.
    /// </summary>
    class OptionsMenuScreen : MenuScreen
    {
        /// <summary>
        /// Field initialisers create these with empty text. SetMenuEntryText fills them in the
        /// constructor body, which runs after the base constructor has set game.
        /// </summary>
        MenuEntry soundMenuEntry = new MenuEntry("");
        MenuEntry musicMenuEntry = new MenuEntry("");
        MenuEntry soundVolumeMenuEntry = new MenuEntry("");
        MenuEntry musicVolumeMenuEntry = new MenuEntry("");

        public OptionsMenuScreen(Game1 game)
            : base("Options", game)
        {
            SetMenuEntryText();

            MenuEntry backMenuEntry = new MenuEntry("Back");

            soundMenuEntry.Selected += SoundMenuEntrySelected;
            musicMenuEntry.Selected += MusicMenuEntrySelected;
            soundVolumeMenuEntry.Selected += SoundVolumeMenuEntrySelected;
            musicVolumeMenuEntry.Selected += MusicVolumeMenuEntrySelected;
            // This OnCancel overload matches the event's signature, so Back exits just like
            // pressing cancel.
            backMenuEntry.Selected += OnCancel;

            MenuEntries.Add(soundMenuEntry);
            MenuEntries.Add(musicMenuEntry);
            MenuEntries.Add(soundVolumeMenuEntry);
            MenuEntries.Add(musicVolumeMenuEntry);
            MenuEntries.Add(backMenuEntry);
        }

        void SetMenuEntryText()
        {
            // Enum values turn into their names when concatenated, such as "Sound: On".
            soundMenuEntry.Text = "Sound: " + game.options.soundOption;
            musicMenuEntry.Text = "Music: " + game.options.musicOption;
            soundVolumeMenuEntry.Text = "Sound Volume: " + game.options.soundVolumeOption;
            musicVolumeMenuEntry.Text = "Music Volume: " + game.options.musicVolumeOption;
        }

        void SoundMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            game.options.soundOption = game.options.soundOption == GameOptions.SoundOptions.On ? GameOptions.SoundOptions.Off : GameOptions.SoundOptions.On;
            SetMenuEntryText();
        }

        void MusicMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            game.options.musicOption = game.options.musicOption == GameOptions.MusicOptions.On ? GameOptions.MusicOptions.Off : GameOptions.MusicOptions.On;
            // Unlike the sound toggle, this one also tells the audio to switch the music.
            game.gameAudio.toggleMusic();
            SetMenuEntryText();
        }

        /// <summary>
        /// Low, Medium, High, Max, then Low again.
        /// </summary>
        void SoundVolumeMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Cast to int, add one, then % 4, so the value stays in 0 to 3 and the fourth step
            // wraps back to 0.
            game.options.soundVolumeOption = (GameOptions.VolumeOptions)(((int)game.options.soundVolumeOption + 1) % 4);
            // Applies the new volume at once instead of waiting for the menu to close.
            game.options.setSoundVolume();
            SetMenuEntryText();
        }

        void MusicVolumeMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            game.options.musicVolumeOption = (GameOptions.VolumeOptions)(((int)game.options.musicVolumeOption + 1) % 4);
            game.options.setMusicVolume();
            SetMenuEntryText();
        }
    }
}
