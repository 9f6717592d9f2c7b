/*
 * Creates a red-weakness Seeker enemy at a random point with X in [800, 1200) and Y in [100, 500).
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BioShooter
{
    public class EnemySpawner
    {
        public static Enemy GetRandomEnemy(Level level)
        {
            Vector2 PositionToUse = new Vector2(
                level.game.r.Next(800, 1200), level.game.r.Next(100, 500));

            return new Enemy(level, PositionToUse, EnemyType.Seeker, EnemyWeaknessType.Red, 10, 10);
        }
    }
}
