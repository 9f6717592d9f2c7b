/*
 * Shared tuning values kept as mutable public static fields, so a change made at runtime applies
 * wherever they are read.
 */
namespace BioShooter
{
    public class GameConstants
    {
        public static int NormalEnemySpeed = 10;
        public static int SeekerEnemySpeed = 20;
        public static int KamakaziEnemySpeed = 50;

        public static float KamakaziTime = 3.0f;
        public static float ShooterTime = 3f;
        public static float DivideTime = 5.0f;
        public static float ColorSwitchTime = 5.0f;
        public static float SpinShooterTime = 0.1f;

        public static float SinTime = 2.0f;
        public static float SinVelocityY = 10.0f;

        public static float PlayerMovementDecay = 0.95f;
        public static float PlayerAcceleration = 1500.0f;

        /// <summary>
        /// Each Min is below its Max (150 &lt; 600, 1280 &lt; 1400), so a range built from these
        /// pairs is never empty.
        /// </summary>
        public static int EnemySpawnMinY = 150;
        public static int EnemySpawnMaxY = 600;
        public static int EnemySpawnMinX = 1280;
        public static int EnemySpawnMaxX = 1400;

        public static int BombSpeed = 200;
        public static float BombFlashTime = 0.25f;

        public static float HitTime = 0.5f;

        public static float EndLevelTime = 10;

        public static int CreditsXOffset = 25;
        public static int CreditsYOffset = 25;

        
    }
}
