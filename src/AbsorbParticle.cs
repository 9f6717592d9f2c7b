using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;



namespace BioShooter
{
    /// <summary>
    /// Particles spawn up to 50 units away from the target point and are sent back towards it.
    /// </summary>
    public class AbsorbParticle : VectorParticleSystem
    {
        /*  A simple particle effect whose particles are drawn in towards a point*/

        private Color c;
        internal AbsorbParticle(Level lev, int howManyEffects, Color col)
            : base(lev, howManyEffects)
        {
            c = col;
        }
        /// <summary>
        /// Sets up the constants that will give the particlesystem its behavior and properties.
        /// </summary>
        protected override void InitializeConstants()
        {
            // Particles use the white texture; colour comes from the constructor.
            texture = lev.game.WhiteParticle;

            minInitialSpeed = 20;
            maxInitialSpeed = 100;

            // Zero acceleration keeps each particle on the straight launch line.
            minAcceleration = 0;
            maxAcceleration = 0;

            minLifetime = 0.2f;
            maxLifetime = 0.5f;

            minScale = 1.0f;
            maxScale = 1.0f;

            // Each effect emits between 10 and 50 particles.
            minNumParticles = 10;
            maxNumParticles = 50;

            minRotationSpeed = -MathHelper.PiOver4;
            maxRotationSpeed = MathHelper.PiOver4;
        }

        /// <summary>
        /// Initializes a particle to be launched with the given position and orientation.
        /// </summary>
        protected override void InitializeParticle(VectorParticle p, Vector2 where)
        {
            List<Vector2> velocityList = new List<Vector2>();
            List<Vector2> accelerationList = new List<Vector2>();


            p.TimeSinceStart = 0.0f;


            float lifetime = RandomBetween(minLifetime, maxLifetime);


            float scale = RandomBetween(minScale, maxScale);


            float rotationSpeed = RandomBetween(minRotationSpeed, maxRotationSpeed);

            // The point passed in becomes the destination; the spawn point is moved to a random
            // spot on a circle of radius 0 to 50 around it.
            Vector2 dest = where;
            float angle = RandomBetween(0.0f, MathHelper.TwoPi);
            where = new Vector2((float)(dest.X + Math.Cos(angle) * RandomBetween(0, 50)), (float)(dest.Y + Math.Sin(angle) * RandomBetween(0, 50)));
            
            // Launch velocity is ten times the offset to the destination, so farther particles
            // move faster. An offset of (30, 0) gives (300, 0).
            Vector2 spawnDirection = (dest - where);
            spawnDirection *= 10.0f;
            // velocityList stays empty; only this entry, in accelerationList, is passed on.
            accelerationList.Add(spawnDirection);
            
            p.Initialize(where, velocityList, accelerationList, lifetime, scale, rotationSpeed, VectorParticle.ParticleType.Normal, curveDictionary, c, texture);
        }
    }
}
