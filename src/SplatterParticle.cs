using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BioShooter
{
    /// <summary>
    /// Germ splatter: splatter-textured particles pushed outward from the hit point, tinted with
    /// the colour of the weakness they were made for.
    /// </summary>
    public class SplatterParticle : VectorParticleSystem
    {
        Color c;

        internal SplatterParticle(Level lev, int howManyEffects, EnemyWeaknessType type)
            : base(lev, howManyEffects)
        {
            c = getColor(type);
        }

        /// <summary>
        /// The same colours as Enemy.getEnemyColor, so the splatter matches the germ.
        /// </summary>
        private static Color getColor(EnemyWeaknessType type)
        {
            switch (type)
            {
                case EnemyWeaknessType.Red:
                    return new Color(255, 50, 50);
                case EnemyWeaknessType.Blue:
                    return Color.LightBlue;
                case EnemyWeaknessType.Green:
                    return Color.LightGreen;
                case EnemyWeaknessType.Yellow:
                    return new Color(255, 255, 75);
                default:
                    return Color.White;
            }
        }

        protected override void InitializeConstants()
        {
            // The texture is picked per particle in InitializeParticle, because
            // lev.particles.splatterTextures is filled only after this runs.

            // The outward push goes in the acceleration list, so particles start at rest and
            // speed up: at 400 for 0.8 s one travels 0.5 * 400 * 0.8^2 = 128 units.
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

        protected override void InitializeParticle(VectorParticle p, Vector2 where)
        {
            List<Vector2> velocityList = new List<Vector2>();
            List<Vector2> accelerationList = new List<Vector2>();

            float lifetime = RandomBetween(minLifetime, maxLifetime);
            float scale = RandomBetween(minScale, maxScale);
            float rotationSpeed = RandomBetween(minRotationSpeed, maxRotationSpeed);

            // Start a few units off the hit point, then push straight out in a random direction.
            float angle = RandomBetween(0.0f, MathHelper.TwoPi);
            Vector2 dir = new Vector2((float)Math.Cos(angle), (float)Math.Sin(angle));
            where += dir * RandomBetween(0, 5);
            accelerationList.Add(dir * RandomBetween(minAcceleration, maxAcceleration));

            List<Texture2D> splatterTextures = lev.particles.splatterTextures;
            Texture2D tex = splatterTextures[lev.game.r.Next(splatterTextures.Count)];

            p.Initialize(where, velocityList, accelerationList, lifetime, scale, rotationSpeed,
                VectorParticle.ParticleType.Normal, curveDictionary, c, tex);
        }
    }
}
