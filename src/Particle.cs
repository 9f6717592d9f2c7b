using Microsoft.Xna.Framework;

namespace BioShooter
{
    /// <summary>
    /// One particle of a ParticleSystem. It counts as active while TimeSinceStart &lt; Lifetime,
    /// so a new particle with a lifetime of 0 is inactive from the start.
    /// </summary>
    public class Particle
    {
        public Vector2 Position;
        public Vector2 Velocity;
        public Vector2 Acceleration;

        public float Lifetime;
        public float TimeSinceStart;
        public float Scale;
        public float Rotation;
        public float RotationSpeed;

        public bool Active
        {
            get { return TimeSinceStart < Lifetime; }
        }

        /// <summary>
        /// Restarts the particle at position with a random start rotation in [0, 2π).
        /// </summary>
        public void Initialize(Vector2 position, Vector2 velocity, Vector2 acceleration, float lifetime, float scale, float rotationSpeed)
        {
            Position = position;
            Velocity = velocity;
            Acceleration = acceleration;
            Lifetime = lifetime;
            Scale = scale;
            RotationSpeed = rotationSpeed;
            TimeSinceStart = 0.0f;
            Rotation = GameParticleSystem.RandomBetween(0, MathHelper.TwoPi);
        }

        public void Update(float dt)
        {
            Velocity += Acceleration * dt;
            Position += Velocity * dt;
            Rotation += RotationSpeed * dt;
            TimeSinceStart += dt;
        }
    }
}
