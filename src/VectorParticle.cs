/*
 * Moves and ages a single sprite particle, using one of six motion modes chosen by ParticleType.
 * Initialize must run before Update: it sets the position, the velocity sources, the lifetime and
 * the optional curves. Update dispatches each frame to the method for the particle's mode, which
 * advances Position and TimeSinceStart by the frame time. Active turns false once TimeSinceStart
 * reaches Lifetime. Only the normal mode applies AccelerationList and advances Rotation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BioShooter
{
    public class VectorParticle
    {
        public Vector2 Position, Velocity;
        /// <summary>
        /// Initialize replaces both lists with the caller's own instances, so anything
        /// addVelocityIfNew adds also appears in the caller's list.
        /// </summary>
        public List<Vector2> VelocityList = new List<Vector2>();
        public List<Vector2> AccelerationList = new List<Vector2>();
        public Color c;
        public Texture2D texture;
        public bool curve;
        Curve sin, cos, random;

        public ParticleType thisType;
        public enum ParticleType
        {
            Normal, SineCurve, CurveSine, CurveCos, ZigZag, Random
        }

        float lifetime, timeSinceStart, scale, rotation, rotationSpeed;

        public float Lifetime
        {
            get { return lifetime; }
            set { lifetime = value; }
        }

        public float TimeSinceStart
        {
            get { return timeSinceStart; }
            set { timeSinceStart = value; }
        }

        public float Scale
        {
            get { return scale; }
            set { scale = value; }
        }

        public float Rotation
        {
            get { return rotation; }
            set { rotation = value; }
        }

        public float RotationSpeed
        {
            get { return rotationSpeed; }
            set { rotationSpeed = value; }
        }

        /// <summary>
        /// Compares elapsed time with lifetime only, so a particle with a lifetime of 0 or less is
        /// inactive from the start.
        /// </summary>
        public bool Active
        {
            get { return TimeSinceStart < Lifetime; }
        }

        private Vector2 GetCurvedVector(float dt)
        {
            return new Vector2(0f, (float)(Math.Cos(dt * 60.0f) * 10.0f));
            
        }

        /// <summary>
        /// The lists are stored as given, not copied. Velocity is zeroed so that the first update
        /// rebuilds it from VelocityList. The start rotation is random in [0, 2π). The curved types
        /// take their "sin", "cos" and "random" curves from curveDictionary.
        /// </summary>
        public void Initialize(Vector2 position, List<Vector2> velocityList, List<Vector2> accelerationList, float lifetime, float scale, float rotationSpeed, ParticleType thisType, Dictionary<string,Curve> curveDictionary, Color c, Texture2D texture)
        {
            Position = position;
            Velocity = new Vector2(0, 0);
            VelocityList = velocityList;
            AccelerationList = accelerationList;
            Lifetime = lifetime;
            Scale = scale;
            RotationSpeed = rotationSpeed;
            this.thisType = thisType;
            this.TimeSinceStart = 0.0f;
            this.Rotation = GameParticleSystem.RandomBetween(0.0f, MathHelper.TwoPi);
            this.c = c;
            this.texture = texture;
            // TryGetValue leaves a curve null when its key is absent, and only the CurveSine,
            // CurveCos and Random modes read these curves.
            curveDictionary.TryGetValue("sin", out sin);
            curveDictionary.TryGetValue("cos", out cos);
            curveDictionary.TryGetValue("random", out random);
        }

        public void Update(float dt)
        {
            // Every enum value has a case, so default is reached only by integers cast to
            // ParticleType outside the enum, which then move as Normal.
            switch (thisType)
            {
                case (ParticleType.Normal):
                    UpdateNormal(dt);
                    break;
                case (ParticleType.SineCurve):
                    UpdateCurve(dt);
                    break;
                case (ParticleType.ZigZag):
                    UpdateZigZag(dt);
                    break;
                case (ParticleType.Random):
                    UpdateRandom(dt);
                    break;
                case (ParticleType.CurveSine):
                    UpdateCurveSine(dt);
                    break;
                case (ParticleType.CurveCos):
                    UpdateCurveCos(dt);
                    break;
                default:
                    UpdateNormal(dt);
                    break;
            }
        }

        public void UpdateNormal(float dt)
        {
            Vector2 accelTotal = new Vector2(0, 0);
            // Accelerations are summed again on every step, so a change to AccelerationList alters
            // the motion at once.
            foreach (Vector2 v in this.AccelerationList)
            {
                accelTotal += v;
            }

            // A Velocity of exactly zero means the particle has not started, so the list entries
            // are summed, each scaled by dt. With VelocityList {(300, 0)} and dt = 1/60, Velocity
            // becomes (5, 0). If Velocity ever returns to exactly zero, it is rebuilt the same
            // way.
            if (Velocity.Equals(new Vector2(0f, 0f)))
            {
                foreach (Vector2 v in this.VelocityList)
                {
                    this.Velocity += (v * dt);
                }
            }

            this.Velocity += accelTotal * dt;
            Position += Velocity * dt;
            this.Rotation += (this.RotationSpeed * dt);
            this.TimeSinceStart += dt;
        }

        public void UpdateCurve(float dt)
        {
            if (Velocity.Equals(new Vector2(0f, 0f)))
            {
                foreach (Vector2 v in this.VelocityList)
                {
                    this.Velocity += (v * dt);
                }
            }
            
            // X keeps the speed taken from the list, but Y is replaced by a sine of elapsed time
            // with a 0.5 s period and a ±100 px/s amplitude. At t = 0.125 s, for example, the Y
            // speed is 100.
            Velocity = new Vector2(Velocity.X, (float)Math.Sin(TimeSinceStart * 4 * Math.PI) * 100);
            Position += Velocity * dt;
            this.TimeSinceStart += dt;
        }

        public void UpdateCurveSine(float dt)
        {
            if (Velocity.Equals(new Vector2(0f, 0f)))
            {
                foreach (Vector2 v in this.VelocityList)
                {
                    this.Velocity += (v * dt);
                }
            }

            // The Y offset is the sin curve evaluated at 12 × elapsed time, then doubled, and it
            // is added once per call without dt scaling. Velocity.Y is ignored, and the call
            // throws if no "sin" curve was supplied.
            Position = new Vector2(Position.X + Velocity.X * dt, Position.Y + (sin.Evaluate(TimeSinceStart * 12) * 2));
            
            this.TimeSinceStart += dt;
        }

        public void UpdateCurveCos(float dt)
        {
            if (Velocity.Equals(new Vector2(0f, 0f)))
            {
                foreach (Vector2 v in this.VelocityList)
                {
                    this.Velocity += (v * dt);
                }
            }

            // Works like CurveSine but uses the cos curve, and it throws if no "cos" curve was
            // supplied.
            Position = new Vector2(Position.X + Velocity.X * dt, Position.Y + (cos.Evaluate(TimeSinceStart * 12) * 2));

            this.TimeSinceStart += dt;
        }

        public void UpdateZigZag(float dt)
        {
            // This mode rebuilds Velocity from the list on every step, so it needs no
            // zero-velocity check.
            Velocity = new Vector2(0, 0);
            foreach (Vector2 v in this.VelocityList)
            {
                this.Velocity += (v * dt);
            }

            // The phase is the share of lifetime elapsed, times four, rounded to the nearest
            // integer with midpoints going to even. Below 12.5% of the lifetime the phase is 0,
            // and each later quarter flips the Y speed between +50 and −50. With a 2 s lifetime
            // and 0.5 s elapsed, x = 1 and the Y speed is −50. Once elapsed time passes 1.125 ×
            // lifetime, x is above 4 and Y keeps the value from the list.
            double x = Math.Round(timeSinceStart / lifetime * 4);

            if (x == 0)
            {
                this.Velocity = new Vector2(Velocity.X, 50);
            }

            if(x == 1)
            {
                this.Velocity = new Vector2(Velocity.X, -50);
            }

            if (x == 2)
            {
                this.Velocity = new Vector2(Velocity.X, 50);
            }

            if (x == 3)
            {
                this.Velocity = new Vector2(Velocity.X, -50);
            }

            if (x == 4)
            {
                this.Velocity = new Vector2(Velocity.X, 50);
            }


            Position += Velocity * dt;
            this.TimeSinceStart += dt;

        }

        /// <summary>
        /// Contains compares Vector2 values exactly, so an equal vector is never added twice.
        /// </summary>
        private void addVelocityIfNew(Vector2 v)
        {
            if (!VelocityList.Contains(v))
                VelocityList.Add(v);
        }

        public void UpdateRandom(float dt)
        {
            if (Velocity.Equals(new Vector2(0f, 0f)))
            {
                foreach (Vector2 v in this.VelocityList)
                {
                    this.Velocity += (v * dt);
                }
            }

            // Y gets the random curve's value at the elapsed time, added once per call without dt
            // scaling, and the call throws if no "random" curve was supplied.
            Position = new Vector2(Position.X + Velocity.X * dt, Position.Y + random.Evaluate(TimeSinceStart));

            this.TimeSinceStart += dt;
        }
    }

}
