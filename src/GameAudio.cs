/*
 * Loads every song and sound effect once, at construction, into two dictionaries keyed by name,
 * and plays them by name when the on/off settings in the stored options allow it. Music goes
 * through the static MediaPlayer and effects through SoundEffect instances. A sound name can map
 * to several variants, and one is picked at random each time it plays. playMusic and playSound
 * read the options on each call, so a changed setting takes effect on the next call, and
 * toggleMusic applies a changed music setting to a track that is already playing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace BioShooter
{
    public class GameAudio
    {
        /// <summary>
        /// Each key maps to one or more loaded variants and playSound indexes into the list, so an
        /// empty list would throw when played.
        /// </summary>
        Dictionary<string, List<SoundEffect>> SoundLibrary;
        Dictionary<string, Song> musicLibrary;
        ContentManager content;
        GameOptions options;
        Random r;

        public GameAudio(IServiceProvider serviceProvider, ref GameOptions options)
        {
            this.options = options;
            // Seeded from the hash of the current time, so the variant choices differ between
            // runs.
            r = new Random(DateTime.Now.GetHashCode());
            
            content = new ContentManager(serviceProvider, "Content");

            musicLibrary = new Dictionary<string, Song>();
            // Music and sounds both load here, so a missing asset makes the constructor throw.
            LoadMusic();

            SoundLibrary = new Dictionary<string, List<SoundEffect>>();
            LoadSounds();
        }

        private void LoadSounds()
        {
            List<SoundEffect> temp;

            temp = new List<SoundEffect>();
            temp.Add(content.Load<SoundEffect>("Sounds/Shoot1"));
            // Dictionary.Add throws on a duplicate key, so each name can be added only once.
            SoundLibrary.Add("Shoot", temp);
            
            temp = new List<SoundEffect>();
            temp.Add(content.Load<SoundEffect>("Sounds/ShootFire1"));
            SoundLibrary.Add("RedShoot", temp);

            temp = new List<SoundEffect>();
            temp.Add(content.Load<SoundEffect>("Sounds/ShootAlien1"));
            SoundLibrary.Add("YellowShoot", temp);

            temp = new List<SoundEffect>();
            temp.Add(content.Load<SoundEffect>("Sounds/ShootBubbles"));
            SoundLibrary.Add("GreenShoot", temp);

            temp = new List<SoundEffect>();
            temp.Add(content.Load<SoundEffect>("Sounds/ShootBlue"));
            SoundLibrary.Add("BlueShoot", temp);

            temp = new List<SoundEffect>();
            temp.Add(content.Load<SoundEffect>("Sounds/Die1"));
            SoundLibrary.Add("Die", temp);
            
            temp = new List<SoundEffect>();
            temp.Add(content.Load<SoundEffect>("Sounds/Hit1"));
            SoundLibrary.Add("Hit", temp);
            
            temp = new List<SoundEffect>();
            temp.Add(content.Load<SoundEffect>("Sounds/Bomb1"));
            SoundLibrary.Add("Bomb", temp);
            
            temp = new List<SoundEffect>();
            temp.Add(content.Load<SoundEffect>("Sounds/Pickup1"));
            SoundLibrary.Add("Pickup", temp);
            
            // Splat is the only name with two variants, and playSound chooses between them with
            // equal chance.
            temp = new List<SoundEffect>();
            temp.Add(content.Load<SoundEffect>("Sounds/Splat1"));
            temp.Add(content.Load<SoundEffect>("Sounds/Splat2"));
            SoundLibrary.Add("Splat", temp);
            
            temp = new List<SoundEffect>();
            temp.Add(content.Load<SoundEffect>("Sounds/Splat3"));
            SoundLibrary.Add("BigSplat", temp);

            temp = new List<SoundEffect>();
            temp.Add(content.Load<SoundEffect>("Sounds/BossSplat"));
            SoundLibrary.Add("BossSplat", temp);

            temp = new List<SoundEffect>();
            temp.Add(content.Load<SoundEffect>("Sounds/Absorb"));
            SoundLibrary.Add("Absorb", temp);

            temp = new List<SoundEffect>();
            temp.Add(content.Load<SoundEffect>("Sounds/Powerup"));
            SoundLibrary.Add("Powerup", temp);
            
            temp = new List<SoundEffect>();
            temp.Add(content.Load<SoundEffect>("Sounds/Money"));
            SoundLibrary.Add("Money", temp);

            temp = new List<SoundEffect>();
            temp.Add(content.Load<SoundEffect>("Sounds/ErrorBlip"));
            SoundLibrary.Add("Error", temp);

            temp = new List<SoundEffect>();
            temp.Add(content.Load<SoundEffect>("Sounds/MenuClick"));
            SoundLibrary.Add("MenuClick", temp);

            temp = new List<SoundEffect>();
            temp.Add(content.Load<SoundEffect>("Sounds/MenuIn"));
            SoundLibrary.Add("MenuIn", temp);

            temp = new List<SoundEffect>();
            temp.Add(content.Load<SoundEffect>("Sounds/MenuOut"));
            SoundLibrary.Add("MenuOut", temp);

            temp = new List<SoundEffect>();
            temp.Add(content.Load<SoundEffect>("Sounds/Claw"));
            SoundLibrary.Add("Claw", temp);
        }

        private void LoadMusic()
        {
            musicLibrary.Add("Menu", content.Load<Song>("Music/DST-Crow"));//Menu Screen
            musicLibrary.Add("Level1", content.Load<Song>("Music/DST-ClickThenAction"));
            musicLibrary.Add("Level2", content.Load<Song>("Music/DST-Psykick"));
            musicLibrary.Add("Level3", content.Load<Song>("Music/DST-RockitFlarex"));
            musicLibrary.Add("Credits", content.Load<Song>("Music/DST-FlyingAces"));
        }

        private Song getRandomSong()
        {
            return null;
        }


        /// <summary>
        /// Pauses playback, switches to looping, starts the named song and resumes. When music is
        /// off nothing happens at all, and whatever is already playing is left as it is.
        /// </summary>
        public void playMusic(string name)
        {
            if (options.musicOption == GameOptions.MusicOptions.On)
            {
                MediaPlayer.Pause();
                MediaPlayer.IsRepeating = true;
                playSong(name);
                MediaPlayer.Resume();
            }
        }

        private void playSong(string name)
        {
            try
            {
                // An unknown name raises KeyNotFoundException here and the empty catch swallows
                // it, so playMusic simply pauses and then resumes the earlier song.
                MediaPlayer.Play(musicLibrary[name]);
            }
            catch { }
            
        }

        public void playShootSound(BulletType type)
        {
            // Only the four coloured bullet types have a shoot sound, and any other value plays
            // nothing.
            switch (type)
            {
                case BulletType.Red:
                    playSound("RedShoot");
                    break;
                case BulletType.Blue:
                    playSound("BlueShoot");
                    break;
                case BulletType.Green:
                    playSound("GreenShoot");
                    break;
                case BulletType.Yellow:
                    playSound("YellowShoot");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Reads the option at call time, so calling this after musicOption changes pauses or
        /// resumes the current track to match the new setting.
        /// </summary>
        public void toggleMusic()
        {
            if (options.musicOption == GameOptions.MusicOptions.On)
            {
                MediaPlayer.Resume();
            }
            else
            {
                MediaPlayer.Pause();
            }
        }

        public void setSoundVolume(float volume)
        {
            // Sets one global level for all sound effects, on a scale from 0 (silent) to 1 (full).
            SoundEffect.MasterVolume = volume;
        }

        public void setMusicVolume(float volume)
        {
            // Applies globally to song playback, also on a 0 to 1 scale.
            MediaPlayer.Volume = volume;
        }

        public void playSound(string soundName)
        {
            // When sound is off the name is never looked up, so an unknown name throws
            // KeyNotFoundException only while sound is on.
            if (options.soundOption == GameOptions.SoundOptions.On)
            {
                List<SoundEffect> temp = SoundLibrary[soundName];
                // The upper bound of Next is exclusive, so with the two Splat variants the index
                // is 0 or 1, and with a single variant it is always 0.
                temp[r.Next(0, temp.Count)].Play();
            }
        }

        private void playSound2(SoundEffect SE)
        {
            // Makes the same sound-option check as playSound but plays the given effect directly,
            // with no library lookup and no variant choice.
            if (options.soundOption == GameOptions.SoundOptions.On)
            {
                SE.Play();
            }
        }
    }
}
