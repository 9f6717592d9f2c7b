using Microsoft.Xna.Framework;

namespace BioShooter
{
    /// <summary>
    /// Germ splatter: a burst like the bomb's, in the splatter textures and tinted with a shade of
    /// the weakness colour it was made for.
    /// </summary>
    public class SplatterParticle : BombParticle
    {
        internal SplatterParticle(Level lev, int howManyEffects, EnemyWeaknessType type)
            : base(lev, howManyEffects, ColorHelper.getColor(type, lev.game.r))
        {
        }

        protected override void InitializeConstants()
        {
            // At 400 for 0.8 s a particle travels 0.5 * 400 * 0.8^2 = 128 units.
            minAcceleration = 100.0f;
            maxAcceleration = 400.0f;
            minLifetime = 0.3f;
            maxLifetime = 0.8f;
            minScale = 0.5f;
            maxScale = 1.5f;
            minNumParticles = 10;
            maxNumParticles = 50;
            minRotationSpeed = -MathHelper.PiOver2;
            maxRotationSpeed = MathHelper.PiOver2;
        }

        /// <summary>
        /// The texture is picked per particle, because lev.particles.splatterTextures is filled
        /// only after the particle systems are built.
        /// </summary>
        protected override void InitializeParticle(VectorParticle p, Vector2 where)
        {
            texture = lev.particles.splatterTextures[lev.game.r.Next(lev.particles.splatterTextures.Count)];
            base.InitializeParticle(p, where);
        }
    }
}
