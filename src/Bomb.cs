using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BioShooter
{
    /// <summary>
    /// A grabbed cell or germ thrown by the claw. It flies until it touches an enemy or the boss,
    /// or leaves the right edge, then damages everything within explodeRadius.
    /// </summary>
    public class Bomb
    {
        public Level level;
        public Vector2 Position;
        public Vector2 Velocity;
        public float explodeRadius;
        public int dmg;
        public Texture2D texture;

        public Circle BoundingCircle
        {
            get
            {
                return new Circle(Position, texture.Width / 2);
            }
        }

        public Bomb(Level level, Vector2 position, Vector2 velocity, float radius, int dmg, Texture2D texture)
        {
            this.level = level;
            Position = position;
            Velocity = velocity;
            explodeRadius = radius;
            this.dmg = dmg;
            this.texture = texture;
        }

        public void Update(GameTime gameTime)
        {
            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
            Position += Velocity * elapsed;

            if (CheckCollision())
            {
                Explode();
            }
        }

        private bool CheckCollision()
        {
            if (Position.X > 1280)
                return true;

            for (int i = 0; i < level.enemies.Count; i++)
            {
                if (BoundingCircle.Intersects(level.enemies[i].BoundingCircle))
                    return true;
            }

            if (level.boss != null && BoundingCircle.Intersects(level.boss.BoundingCircle))
                return true;

            return false;
        }

        private void Explode()
        {
            // Goes backwards because a killed enemy removes itself from the list during Hit.
            // The bomb counts as each enemy's own colour, so every enemy in range is hurt.
            for (int i = level.enemies.Count - 1; i >= 0; i--)
            {
                Enemy en = level.enemies[i];
                if (DrawPrimitives.getDistance(en.Position, Position) <= explodeRadius)
                {
                    en.Hit((BulletType)en.weaknessType, dmg, true);
                }
            }

            if (level.boss != null)
                level.boss.CheckBomb(this);

            level.particles.spawnBomb(Position, 10);
            level.game.gameAudio.playSound("Bomb");
            level.game.bloom.settings.BombFlash();
            level.DespawnBomb(this);
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, Position, null, Color.White, 0f,
                new Vector2(texture.Width / 2, texture.Height / 2), 1f, SpriteEffects.None, 0f);
        }
    }
}
