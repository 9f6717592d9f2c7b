/*
 * Describes one dialog trigger: a level number, a dialog index, and either a time threshold or an
 * end-of-level condition. It reports its index at most once over its lifetime.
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
    public class ScriptTimerEntry
    {
        public int level;
        public int scriptIndex;
        public float seconds;
        /// <summary>
        /// Set on the first firing and never cleared in this class, so an entry triggers once per
        /// object.
        /// </summary>
        bool isUsed = false;
        bool endLevel;
        public ScriptTimerEntry(int level, int scriptIndex, bool endLevel)
        {
            this.level = level;
            this.scriptIndex = scriptIndex;
            // 99999 seconds means the time test only passes after that much level time, which
            // leaves the end-of-level test as the trigger.
            this.seconds = 99999f;
            this.endLevel = endLevel;
        }
        public ScriptTimerEntry(int level, int scriptIndex, float seconds)
        {
            this.level = level;
            this.scriptIndex = scriptIndex;
            this.seconds = seconds;
            this.endLevel = false;
        }
        public int getScriptIndex(int level, float seconds, bool endLevel)
        {
            // Example: entry (1, 1, 15) returns 1 on the first call for level 1 with seconds above
            // 15, then -1 on every later call.
            if (this.level == level && (this.seconds < seconds || (this.endLevel == endLevel && endLevel == true))
                && !isUsed)
            {
                isUsed = true;
                return this.scriptIndex;
            }
            return -1;
        }
    }
}
