using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BioShooter
{
    /// <summary>
    /// A blood cell that drifts left and bounces vertically between the enemy spawn Y limits. The
    /// claw can grab it to absorb it or throw it as a bomb.
    /// </summary>
    public class Cell
    {
        public Level level;
        public Vector2 Position;
        public Vector2 Direction;
        public float speed;
        public Texture2D texture;
        public CellType type;
        public Vector2 origin;

        public Circle BoundingCircle
        {
            get
            {
                return new Circle(Position, texture.Width / 2);
            }
        }

        public Cell(Level level, Vector2 position, Vector2 direction, int speed, CellType type)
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
                case CellType.Red:
                    texture = level.game.TextureLoader.spriteTextures.RedBloodTexture;
                    break;
                case CellType.White:
                    texture = level.game.TextureLoader.spriteTextures.WhiteBloodTexture;
                    break;
            }
            origin = new Vector2(texture.Width / 2, texture.Height / 2);
        }

        public void Update(GameTime gameTime)
        {
            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
            Position += Direction * speed * elapsed;
            Direction = CheckWall(Direction);

            // Removed once well past the left edge, the same as enemies.
            if (Position.X < -100)
                level.DespawnCell(this);
        }

        private Vector2 CheckWall(Vector2 Velocity)
        {
            // Only Y bounces; checking the sign stops it flipping every frame while outside the
            // band.
            if ((Position.Y < GameConstants.EnemySpawnMinY && Velocity.Y < 0) ||
                (Position.Y > GameConstants.EnemySpawnMaxY && Velocity.Y > 0))
            {
                Velocity.Y *= -1;
            }
            return Velocity;
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, Position, null, Color.White, 0f, origin, 1f, SpriteEffects.None, 0f);
        }
    }
}
