/*
 * Holds one timed boss script entry: an event type, its start time, and an amount and vector that
 * are stored as given.
 */
using Microsoft.Xna.Framework;
using System.Xml.Serialization;

namespace BioShooter
{
    public class BossScriptEvent
    {
        public BossScriptEventType type;
        public float startTime;
        public float amount;
        public Vector2 vector;
        public BossScriptEvent(BossScriptEventType type, float startTime, float amount, Vector2 vector)
        {
            this.type = type;
            this.startTime = startTime;
            this.amount = amount;
            this.vector = vector;
        }
    }
}
