/*
 * Moves one shot in a straight line along Direction at speed pixels per second, picks its sprite
 * from the bullet type, and asks the owning level to despawn it once it leaves the play area. The
 * level reference supplies the shared shot textures at construction and receives the DespawnBullet
 * call from Update, together with isPlayers.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BioShooter
{
    public class Bullet
    {
        public Level level;
        public Vector2 Position;
        public Vector2 Direction;

        public float speed;

        public Texture2D texture;

        public Vector2 origin;

        /// <summary>
        /// Built anew on each read from the current position; integer division gives a 4-pixel
        /// radius for a 16-pixel-tall shot.
        /// </summary>
        public Circle BoundingCircle
        {
            get { return new Circle(Position, texture.Height / 4); }
        }
        public bool isPlayers;

        public int damage;
        public BulletType type;

        public Bullet(Level level, Vector2 position, Vector2 direction, int dmg, int speed, BulletType type, bool isPlayers)
        {
            this.level = level;
            Position = position;
            Direction = direction;
            this.damage = dmg;
            this.speed = speed;
            this.isPlayers = isPlayers;
            this.type = type;

            // Must come after type is assigned, because the texture switch reads it.
            LoadContent();
        }

        private void LoadContent()
        {
            switch(type)
            {
                case BulletType.Red:
                    texture = level.game.TextureLoader.spriteTextures.shot1Texture;
                    break;
                case BulletType.Blue:
                    texture = level.game.TextureLoader.spriteTextures.shot2Texture;
                    break;
                case BulletType.Green:
                    texture = level.game.TextureLoader.spriteTextures.shot3Texture;
                    break;
                case BulletType.Yellow:
                    texture = level.game.TextureLoader.spriteTextures.shot4Texture;
                    break;
                case BulletType.EnemyNormal:
                    texture = level.game.TextureLoader.spriteTextures.enemyShot1Texture;
                    break;
                case BulletType.EnemySeeking:
                    texture = level.game.TextureLoader.spriteTextures.enemyShot2Texture;
                    break;
                // Any value outside the six named types falls back to the first shot texture.
                default:
                    texture = level.game.TextureLoader.spriteTextures.shot1Texture;
                    break;
            }
            // Centre origin means Position marks the middle of the sprite when drawn.
            origin = new Vector2(texture.Width / 2, texture.Height / 2);
        }

        public void Update(GameTime gameTime)
        {
            if (type == BulletType.EnemySeeking)
                UpdateSeeking(gameTime);

            float delta = (float)gameTime.ElapsedGameTime.TotalSeconds;

            // Direction is not normalised here, so its length scales the step: (1,0) at speed 600
            // with a 1/60 s frame moves 10 pixels.
            Position += new Vector2(Direction.X * speed * delta, Direction.Y * speed * delta);

            // Allows 10 pixels past the right edge and 100 above or below, but none past the left.
            if (Position.X > 1280 + 10 || Position.X < 0 || Position.Y < -100 || Position.Y > 900 + 100)
            {
                level.DespawnBullet(this, isPlayers);
            }
        }

        private void UpdateSeeking(GameTime gameTime)
        {
        }
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, Position, null, Color.White, 0, origin, 1f, SpriteEffects.None, 0);            
        }
    }
}
