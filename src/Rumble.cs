/*
 * Starts a pad vibrating and counts a timer down in Update, stopping the motors when it reaches
 * zero. Only one pad and one timer are kept, so a new rumble replaces the previous one's target
 * and duration.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace BioShooter
{
    /// <summary>
    /// Shakes a pad for a moment: lightly on a hit, harder on a death or a boss kill.
    /// </summary>
    public class Rumble : GameComponent
    {
        PlayerIndex playerIndex;
        TimeSpan RumbleTimer;

        public Rumble(Game game)
            : base(game)
        {
        }

        public void Rumble_Hit(PlayerIndex player)
        {
            Start(player, 0.3f, 0.3f, 0.2f);
        }

        public void Rumble_Killed(PlayerIndex player)
        {
            Start(player, 1f, 1f, 0.8f);
        }

        public void Rumble_BossKilled(PlayerIndex player)
        {
            Start(player, 1f, 0.5f, 1.5f);
        }

        /// <summary>
        /// left and right are the strengths of the low and high frequency motors, from 0 to 1.
        /// </summary>
        private void Start(PlayerIndex player, float left, float right, float seconds)
        {
            playerIndex = player;
            RumbleTimer = TimeSpan.FromSeconds(seconds);
            GamePad.SetVibration(player, left, right);
        }

        public override void Update(GameTime gameTime)
        {
            // Skipped once the timer has run out, so the stop is sent once per rumble. Example: a
            // 0.2 s hit with 50 ms updates reaches zero and stops on the fourth update.
            if (RumbleTimer > TimeSpan.Zero)
            {
                RumbleTimer -= gameTime.ElapsedGameTime;
                if (RumbleTimer <= TimeSpan.Zero)
                    GamePad.SetVibration(playerIndex, 0, 0);
            }
        }
    }
}
