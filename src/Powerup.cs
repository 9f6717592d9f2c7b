/*
 * A collectible pickup that drifts in a fixed direction, plays a looping spin animation chosen by
 * its type, and bounces off the top and bottom of the enemy spawn band. The constructor loads the
 * animation immediately, so the level's game and its texture loader must already exist when a
 * pickup is created. The owner then calls Update and Draw each frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BioShooter
{
    public class Powerup
    {
        public Level level;
        public Vector2 Position;
        public Vector2 Direction;
        public float speed;
        public Texture2D texture;
        public Animation spinAnimation;
        public AnimationPlayer sprite;
        public PowerupType type;
        public float alpha;
        public bool isAlphaUp;

        public Rectangle BoundingRectangle
        {
            get
            {
                // Anchored at Position as its top-left corner and sized to one animation frame.
                return new Rectangle((int)Position.X, (int)Position.Y, spinAnimation.FrameWidth, spinAnimation.FrameHeight);
            }
        }

        public Powerup(Level level, Vector2 position, Vector2 direction, int speed, PowerupType type)
        {
            this.level = level;
            Position = position;
            Direction = direction;
            this.speed = speed;
            this.type = type;
            LoadContent();
        }

        private void LoadContent()
        {
            switch (type)
            {
                case PowerupType.Damage:
                    texture = level.game.TextureLoader.spriteTextures.DmgPillAnim;
                    // Each type uses a looping animation at 0.1 seconds per frame; only the
                    // texture differs.
                    spinAnimation = new Animation(texture, 0.1f, true);
                    break;
                case PowerupType.Life:
                    texture = level.game.TextureLoader.spriteTextures.HealthPillAnim;
                    spinAnimation = new Animation(texture, 0.1f, true);
                    break;
                case PowerupType.Rate:
                    texture = level.game.TextureLoader.spriteTextures.RatePillAnim;
                    spinAnimation = new Animation(texture, 0.1f, true);
                    break;
                case PowerupType.Super:
                    texture = level.game.TextureLoader.spriteTextures.SuperPillAnim;
                    spinAnimation = new Animation(texture, 0.1f, true);
                    break;
            }
            sprite.PlayAnimation(spinAnimation);
        }

        public void Update(GameTime gameTime)
        {
            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
            // Moves speed units per second along Direction: with Direction (1, 0.5), speed 100 and
            // a 0.016 s frame, the pickup moves by (1.6, 0.8).
            Position += new Vector2(Direction.X * speed * elapsed, Direction.Y * speed * elapsed);
            Direction = CheckWall(Position, Direction);
        }

        private Vector2 CheckWall(Vector2 position, Vector2 Velocity)
        {
            // The vertical direction flips only when the pickup is outside a bound and still
            // heading further out, so it cannot flip repeatedly while coming back inside.
            // Horizontal movement is never reflected.
            if ((Position.Y < GameConstants.EnemySpawnMinY && Velocity.Y < 0) ||
                (Position.Y > GameConstants.EnemySpawnMaxY && Velocity.Y > 0))
            {
                Velocity.Y *= -1;
            }
            return Velocity;
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            sprite.Draw(gameTime, spriteBatch, Position, SpriteEffects.None);
        }
    }
}
