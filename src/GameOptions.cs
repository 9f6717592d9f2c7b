/*
 * Holds the audio settings: on/off switches for sound and music and a volume level for each.
 * setSoundVolume and setMusicVolume map a level to 0.2, 0.5, 0.75 or 1.0, store it, and apply it
 * globally through SoundEffect.MasterVolume and MediaPlayer.Volume. After changing a level, the
 * matching setter must be called for it to take effect. New options start at medium sound (0.5)
 * and low music (0.2).
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace BioShooter
{
    public class GameOptions
    {
        public SoundOptions soundOption;
        public MusicOptions musicOption;
        public VolumeOptions soundVolumeOption;
        public VolumeOptions musicVolumeOption;

        public float soundVolume;
        public float musicVolume;

        public GameOptions()
        {
            soundOption = SoundOptions.On;
            musicOption = MusicOptions.On;
            soundVolumeOption = VolumeOptions.Medium;
            musicVolumeOption = VolumeOptions.Low;
            setSoundVolume();
            setMusicVolume();
        }
        public void setSoundVolume()
        {
            // A value outside the four levels leaves soundVolume unchanged but still reapplies it
            // to the master volume.
            switch (soundVolumeOption)
            {
                case VolumeOptions.Low:
                    soundVolume = 0.2f;
                    break;
                case VolumeOptions.Medium:
                    soundVolume = 0.5f;
                    break;
                case VolumeOptions.High:
                    soundVolume = 0.75f;
                    break;
                case VolumeOptions.Max:
                    soundVolume = 1.0f;
                    break;
            }
            SoundEffect.MasterVolume = soundVolume;

        }
        public void setMusicVolume()
        {
            switch (musicVolumeOption)
            {
                case VolumeOptions.Low:
                    musicVolume = 0.2f;
                    break;
                case VolumeOptions.Medium:
                    musicVolume = 0.5f;
                    break;
                case VolumeOptions.High:
                    musicVolume = 0.75f;
                    break;
                case VolumeOptions.Max:
                    musicVolume = 1.0f;
                    break;
            }
            MediaPlayer.Volume = musicVolume;

        }
        /// <summary>
        /// Nested enums, written as GameOptions.MusicOptions and so on outside this class.
        /// </summary>
        public enum MusicOptions
        {
            On, Off
        }
        public enum SoundOptions
        {
            On, Off
        }
        public enum VolumeOptions
        {
            Low, Medium, High, Max
        }
    }
}
