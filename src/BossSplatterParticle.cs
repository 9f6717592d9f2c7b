using Microsoft.Xna.Framework;

namespace BioShooter
{
    /// <summary>
    /// A SplatterParticle with a bigger, faster and longer burst, for bosses.
    /// </summary>
    public class BossSplatterParticle : SplatterParticle
    {
        internal BossSplatterParticle(Level lev, int howManyEffects, EnemyWeaknessType type)
            : base(lev, howManyEffects, type)
        {
        }

        protected override void InitializeConstants()
        {
            // At 600 for 1.2 s a particle travels 0.5 * 600 * 1.2^2 = 432 units.
            minAcceleration = 200.0f;
            maxAcceleration = 600.0f;
            minLifetime = 0.6f;
            maxLifetime = 1.2f;
            minScale = 1.0f;
            maxScale = 3.0f;
            minNumParticles = 20;
            maxNumParticles = 100;
            minRotationSpeed = -MathHelper.Pi;
            maxRotationSpeed = MathHelper.Pi;
        }
    }
}
