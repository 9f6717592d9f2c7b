using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BioShooter
{
    /// <summary>
    /// The VectorParticle counterpart of ParticleSystem: a fixed pool of particles whose path,
    /// colour and texture are set per particle by the derived system's InitializeParticle.
    /// </summary>
    public abstract class VectorParticleSystem
    {
        #region Fields

        protected Level lev;

        protected Texture2D texture;

        /// <summary>
        /// Passed to every VectorParticle.Initialize: the "sin", "cos" and "random" curves of the
        /// curved particle types, filled by the constructor.
        /// </summary>
        protected Dictionary<string, Curve> curveDictionary = new Dictionary<string, Curve>();

        VectorParticle[] particles;

        // Particles not used by any effect. AddParticles takes from here and Update puts
        // finished particles back.
        Queue<VectorParticle> freeParticles;

        protected int minNumParticles;
        protected int maxNumParticles;

        protected float minInitialSpeed;
        protected float maxInitialSpeed;

        protected float minAcceleration;
        protected float maxAcceleration;

        protected float minRotationSpeed;
        protected float maxRotationSpeed;

        protected float minLifetime;
        protected float maxLifetime;

        protected float minScale;
        protected float maxScale;

        #endregion

        #region Abstract Methods

        /// <summary>
        /// Derived systems set their texture and min/max values here. It runs inside the base
        /// constructor, before the derived constructor body.
        /// </summary>
        protected abstract void InitializeConstants();

        /// <summary>
        /// Derived systems start particle p at where by calling p.Initialize.
        /// </summary>
        protected abstract void InitializeParticle(VectorParticle p, Vector2 where);

        #endregion

        /// <summary>
        /// The pool holds howManyEffects * maxNumParticles particles, so that many full effects
        /// can be alive at once.
        /// </summary>
        internal VectorParticleSystem(Level lev, int howManyEffects)
        {
            this.lev = lev;

            InitializeConstants();

            // Sine and cosine repeat every 2π; the random curve wanders within ±2 each second.
            curveDictionary["sin"] = BuildCurve(MathHelper.PiOver2, 0, 1, 0, -1, 0);
            curveDictionary["cos"] = BuildCurve(MathHelper.PiOver2, 1, 0, -1, 0, 1);
            curveDictionary["random"] = BuildCurve(0.25f, 0, RandomBetween(-2, 2), RandomBetween(-2, 2), RandomBetween(-2, 2), 0);

            particles = new VectorParticle[howManyEffects * maxNumParticles];
            freeParticles = new Queue<VectorParticle>(particles.Length);

            for (int i = 0; i < particles.Length; i++)
            {
                particles[i] = new VectorParticle();
                freeParticles.Enqueue(particles[i]);
            }
        }

        /// <summary>
        /// A smooth curve through the values given, step apart, repeating before and after them.
        /// </summary>
        private static Curve BuildCurve(float step, params float[] values)
        {
            Curve curve = new Curve();
            for (int i = 0; i < values.Length; i++)
                curve.Keys.Add(new CurveKey(i * step, values[i]));
            curve.PreLoop = CurveLoopType.Cycle;
            curve.PostLoop = CurveLoopType.Cycle;
            curve.ComputeTangents(CurveTangent.Smooth);
            return curve;
        }

        /// <summary>
        /// Returns a random float in the range given, using the game's shared Random.
        /// </summary>
        public float RandomBetween(float min, float max)
        {
            return min + (float)lev.game.r.NextDouble() * (max - min);
        }

        /// <summary>
        /// Starts between minNumParticles and maxNumParticles particles at where, or fewer when
        /// the free queue runs out.
        /// </summary>
        public void AddParticles(Vector2 where)
        {
            int numParticles = (int)Math.Round(RandomBetween(minNumParticles, maxNumParticles));

            for (int i = 0; i < numParticles && freeParticles.Count > 0; i++)
            {
                VectorParticle p = freeParticles.Dequeue();
                InitializeParticle(p, where);
            }
        }

        /// <summary>
        /// Updates the active particles and returns the ones that have just finished to the free
        /// queue.
        /// </summary>
        public virtual void Update(GameTime gameTime)
        {
            float elapsedSeconds = (float)gameTime.ElapsedGameTime.TotalSeconds;

            foreach (VectorParticle p in particles)
            {
                if (p.Active)
                {
                    p.Update(elapsedSeconds);

                    if (!p.Active)
                    {
                        freeParticles.Enqueue(p);
                    }
                }
            }
        }

        public virtual void Draw(SpriteBatch spriteBatch, GameTime gameTime)
        {
            foreach (VectorParticle p in particles)
            {
                if (!p.Active)
                    continue;

                // Alpha rises from 0 to full at mid-life and falls back to 0 at the end, as in
                // ParticleSystem.
                float lifeProgress = p.TimeSinceStart / p.Lifetime;
                float alpha = 4 * lifeProgress * (1 - lifeProgress);

                Vector2 origin = new Vector2(p.texture.Width / 2, p.texture.Height / 2);

                spriteBatch.Draw(p.texture, p.Position, null, p.c * alpha,
                                 p.Rotation, origin, p.Scale, SpriteEffects.None, 0.0f);
            }
        }
    }
}
