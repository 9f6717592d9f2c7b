using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace BioShooter
{
    /// <summary>
    /// The player's progress, written as XML. A new save has patient 1 open, no money and no
    /// upgrades.
    /// </summary>
    public class SaveGameData
    {
        public BotStats stats = new BotStats();
        /// <summary>
        /// The highest patient that can be played.
        /// </summary>
        public int LevelUnlock = 1;
        /// <summary>
        /// Endless scores, best first.
        /// </summary>
        public List<HighScore> HighScoreList = new List<HighScore>();

        /// <summary>
        /// The save lives in the folder named by BIOSHOOTER_SAVE_DIR, or else in the user's data
        /// folder.
        /// </summary>
        public static string FilePath
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("BIOSHOOTER_SAVE_DIR");
                if (string.IsNullOrEmpty(folder))
                    folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BioShooter");
                return Path.Combine(folder, "SaveGame.xml");
            }
        }

        /// <summary>
        /// A missing or unreadable file gives a new save.
        /// </summary>
        public static SaveGameData Load()
        {
            try
            {
                using (FileStream stream = File.OpenRead(FilePath))
                {
                    return (SaveGameData)new XmlSerializer(typeof(SaveGameData)).Deserialize(stream);
                }
            }
            catch (Exception)
            {
                return new SaveGameData();
            }
        }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            using (FileStream stream = File.Create(FilePath))
            {
                new XmlSerializer(typeof(SaveGameData)).Serialize(stream, this);
            }
        }
    }
}
