using Microsoft.Xna.Framework;

namespace BioShooter
{
    /// <summary>
    /// A simple collision circle; two circles touch when their centres are closer than the sum of
    /// their radii.
    /// </summary>
    public struct Circle
    {
        public Vector2 Center;
        public float Radius;

        public Circle(Vector2 center, float radius)
        {
            Center = center;
            Radius = radius;
        }

        public bool Intersects(Circle other)
        {
            // Compared squared, so no square root is needed.
            float sum = Radius + other.Radius;
            return Vector2.DistanceSquared(Center, other.Center) < sum * sum;
        }
    }
}
