using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace BioShooter
{
    /// <summary>
    /// The bomb blast: a wide, fast burst of blobs in one fixed colour, pushed straight out from
    /// the centre.
    /// </summary>
    public class BombParticle : VectorParticleSystem
    {
        Color c;

        internal BombParticle(Level lev, int howManyEffects, Color col)
            : base(lev, howManyEffects)
        {
            c = col;
        }

        protected override void InitializeConstants()
        {
            texture = lev.game.Blob;
            // The push is an acceleration from rest: at 1500 for 0.8 s a blob travels
            // 0.5 * 1500 * 0.8^2 = 480 units.
            minAcceleration = 500.0f;
            maxAcceleration = 1500.0f;
            minLifetime = 0.4f;
            maxLifetime = 0.8f;
            minScale = 1.0f;
            maxScale = 3.0f;
            minNumParticles = 50;
            maxNumParticles = 100;
            minRotationSpeed = -MathHelper.PiOver4;
            maxRotationSpeed = MathHelper.PiOver4;
        }

        protected override void InitializeParticle(VectorParticle p, Vector2 where)
        {
            List<Vector2> velocityList = new List<Vector2>();
            List<Vector2> accelerationList = new List<Vector2>();

            float lifetime = RandomBetween(minLifetime, maxLifetime);
            float scale = RandomBetween(minScale, maxScale);
            float rotationSpeed = RandomBetween(minRotationSpeed, maxRotationSpeed);

            float angle = RandomBetween(0.0f, MathHelper.TwoPi);
            Vector2 dir = new Vector2((float)Math.Cos(angle), (float)Math.Sin(angle));
            where += dir * RandomBetween(0, 10);
            // The push goes in the acceleration list, so particles start at rest and speed up.
            accelerationList.Add(dir * RandomBetween(minAcceleration, maxAcceleration));

            p.Initialize(where, velocityList, accelerationList, lifetime, scale, rotationSpeed,
                VectorParticle.ParticleType.Normal, curveDictionary, c, texture);
        }
    }
}
