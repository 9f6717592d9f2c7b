using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace BioShooter
{
    public abstract class ParticleSystem
    {
        #region Fields

        public const int AlphaBlendDrawOrder = 100;
        public const int AdditiveDrawOrder = 200;

        Level lev;

        Texture2D texture;
        Vector2 origin;

        int howManyEffects;


        Particle[] particles;

        // The queue of free particles keeps track of particles that are not
        // currently being used by an effect. When a new effect is created, 
        // it takes the first available particle from this queue. When a 
        // particle finishes, it is put back onto the queue.
        Queue<Particle> freeParticles;

        // to support randomness while keeping a tight memory footprint, we will need to define
        // the attributes of this particle system

        protected int minNumParticles;
        protected int maxNumParticles;
        protected string textureFilename;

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
        /// Derived particle systems must implement this method, and use it
        /// to set all their configurable particle system attributes to sensible values.
        /// </summary>
        protected abstract void InitializeConstants();

        #endregion


        public int FreeParticleCount
        {
            get { return freeParticles.Count; }
        }

        internal ParticleSystem(Level lev, int howManyEffects)
        {
            this.lev = lev;

            this.howManyEffects = howManyEffects;

            Initialize();
        }

        /// <summary>
        /// Sets up the shared state for all particle systems
        /// </summary>
        public virtual void Initialize()
        {
            //Allow all derived classes to set public particle system properties
            InitializeConstants();

            particles = new Particle[howManyEffects * maxNumParticles];

            freeParticles = new Queue<Particle>(howManyEffects * maxNumParticles);

            for (int i = 0; i < particles.Length; i++)
            {
                particles[i] = new Particle();
                freeParticles.Enqueue(particles[i]);
            }

            LoadContent();
        }

        // Pretty standard stuff. Loads the texture and gets its origin.
        protected virtual void LoadContent()
        {
            // make sure they actually set the texture
            if (string.IsNullOrEmpty(textureFilename))
            {
                string message =
"textureFilename wasn't set properly, so the particle system doesn't know what texture to load. Make sure your particle system's InitializeConstants function properly sets textureFilename.";
                throw new InvalidOperationException(message);
            }

            // Start by loading our texture and figuring out the origin.
            texture = lev.game.Content.Load<Texture2D>("Particles/" + textureFilename);

            origin.X = texture.Width / 2;
            origin.Y = texture.Height / 2;
        }

        /// <summary>
        /// Returns a random float in the range given (inclusively).
        /// </summary>
        /// <param name="min">The minimum number to return</param>
        /// <param name="max">The maximum number to return</param>
        /// <returns>A random float between min and max. (Or min if min == max)</returns>
        public float RandomBetween(float min, float max)
        {
            return min + (float)lev.game.r.NextDouble() * (max - min);
        }
        // grabs a bunch of particles off the free list and gets them started
        // in a given direction. Kicks ass.
        public void AddParticles(Vector2 where)
        {
            // how many effects?
            int numEffects = (int)Math.Round(RandomBetween(minNumParticles, maxNumParticles));

            for (int i = 0; i < numEffects && freeParticles.Count > 0; i++)
            {
                // grab a particle off the free list.
                Particle p = freeParticles.Dequeue();

                // initialize it to strt at the passed in location (we could modify this method to accept an actual list
                // of initial points
                InitializeParticle(p, where);
            }
        }

        // Sets the particle parameters to good pseudorandom locations (using our random method)
        protected virtual void InitializeParticle(Particle p, Vector2 where)
        {
            Vector2 dir = PickRandomDirection();

            float velocity = RandomBetween(minInitialSpeed, maxInitialSpeed);
            float acceleration = RandomBetween(minAcceleration, maxAcceleration);
            float lifetime = RandomBetween(minLifetime, maxLifetime);
            float scale = RandomBetween(minScale, maxScale);
            float rotationSpeed = RandomBetween(minRotationSpeed, maxRotationSpeed);

            p.Initialize(where, velocity * dir, acceleration * dir, lifetime, scale, rotationSpeed);
        }

        // returns a normed vector that represents a "random" direction
        protected virtual Vector2 PickRandomDirection()
        {
            float angle = RandomBetween(0, MathHelper.TwoPi);
            return new Vector2((float)Math.Cos(angle), (float)Math.Sin(angle));
        }

        /// <summary>
        /// flags all inactive particles as unused and returns to the freelist;
        /// also updates active particles
        /// </summary>
        /// <param name="gameTime"></param>
        public virtual void Update(GameTime gameTime)
        {
            float elapsedSeconds = (float)gameTime.ElapsedGameTime.TotalSeconds;

            //Go through the particles array and update all the active particles.
            foreach (Particle p in particles)
            {
                if (p.Active)
                {
                    p.Update(elapsedSeconds);

                    //if the particles are now inactive, put those particles in free queue
                    if (!p.Active)
                    {
                        freeParticles.Enqueue(p);
                    }
                }
            }
        }

        // draw particles
        public virtual void Draw(SpriteBatch spriteBatch, GameTime gameTime)
        {
            foreach (Particle p in particles)
            {
                if (!p.Active)
                    continue;

                // Compute the progress of this particle's lifetime from 0 to 1.
                float lifeProgress = p.TimeSinceStart / p.Lifetime;

                // Alpha rises from 0 to full at mid-life and falls back to 0 at the end.
                float alpha = 4 * lifeProgress * (1 - lifeProgress);

                Color color = new Color(new Vector4(1, 1, 1, alpha));

                // Apply a scale factor that will increase the size of the particle as it lives.
                float scale = p.Scale * (0.75f + 0.25f * lifeProgress);

                // here is where these particles diviate from typical sprites in the way they are drawn
                // we individually need Position, Rotation, and scale BUT, we dont need to specify a SourceRect or SpriteEffects!
                spriteBatch.Draw(texture, p.Position, null, color,
                                 p.Rotation, origin, scale, 0, 0.0f);
            }
        }
    }
}
