/*
 * Configures a VectorParticleSystem for trail effects. InitializeConstants sets the random ranges.
 * For each particle, InitializeParticle draws lifetime, scale and spin from those ranges, jitters
 * the start point and passes everything to VectorParticle.Initialize.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace BioShooter
{
    public class TrailingParticle : VectorParticleSystem
    {
        Color c;
        internal TrailingParticle(Level lev, int howManyEffects, Color col)
            : base(lev, howManyEffects)
        {
            c = col;
        }
        protected override void InitializeConstants()
        {
            // Reads lev.game.Blob, so the level's game must already hold that texture when the
            // constants are set.
            texture = lev.game.Blob;
            minInitialSpeed = 20.0f;
            maxInitialSpeed = 100.0f;
            minAcceleration = 0.0f;
            maxAcceleration = 0.0f;
            minLifetime = 0.2f;
            maxLifetime = 0.5f;
            minScale = 0.5f;
            maxScale = 2.0f;
            minNumParticles = 10;
            maxNumParticles = 50;
            // Rotation speeds are drawn between -π/4 and π/4, about ±0.785.
            minRotationSpeed = -MathHelper.PiOver4;
            maxRotationSpeed = MathHelper.PiOver4;
        }
        protected override void InitializeParticle(VectorParticle p, Vector2 where)
        {
            List<Vector2> velocityList = new List<Vector2>();
            List<Vector2> accelerationList = new List<Vector2>();
            p.TimeSinceStart = 0.0f;
            // Each particle gets its own random lifetime, scale and rotation speed from the ranges
            // set in InitializeConstants.
            float lifetime = RandomBetween(minLifetime, maxLifetime);
            float scale = RandomBetween(minScale, maxScale);
            float rotationSpeed = RandomBetween(minRotationSpeed, maxRotationSpeed);
            Vector2 originalPosition = where;
            where = new Vector2(where.X + RandomBetween(-5, 5), where.Y + RandomBetween(-5, 5));

            // Empty velocity and acceleration lists and the Normal type are passed, and all
            // particles share the color given to the constructor.
            p.Initialize(where, velocityList, accelerationList,
                lifetime, scale, rotationSpeed, VectorParticle.ParticleType.Normal,
                curveDictionary, c, texture);
        }
    }
}
