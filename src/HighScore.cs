/*
 * Plain record of one high-score entry: a name, a timestamp kept as text and a score, stored as
 * public fields for System.Xml.Serialization.
 */
using System;

#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Xml.Serialization;
#endregion // Using Statements

namespace BioShooter
{
    #region HighScore Class
    public class HighScore
    {
        public string GamerName;
        public string DateTime;
        public long Score;

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to rebuild entries.
        /// </summary>
        public HighScore() { }

        public HighScore(string GamerName, string DateTime, long score)
        {
            this.GamerName = GamerName;
            this.DateTime = DateTime;
            this.Score = score;
        }
    }
    #endregion // HighScore Class
}
