/*
 * Simulates one enemy germ. The constructor picks its texture, score and tint from its EnemyType
 * and weakness. Each frame, Update advances spin and the hit cooldown, runs one behaviour routine
 * chosen by type, and despawns the enemy once it is far to the left. Almost every behaviour ends
 * in UpdateNormal, which applies leftward acceleration, bounces off the vertical limits, pushes
 * away from overlapping enemies, cells and a recently hit player, clamps speed and moves.
 * Action1Timer, Action2Timer, isAction1 and isAction2 are scratch state whose meaning depends on
 * the type. Hit damages only with bullets matching the weakness, and Kill pays out score, money
 * and drops.
 */
using System;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace BioShooter
{
    public class Enemy
    {
        public Level level;
        public Vector2 Position;
        public Vector2 Velocity;
        /// <summary>
        /// Default leftward pull of 5 units per second per second on Velocity. UpdateNormal's X
        /// clamp caps the result at -10, which is reached after two seconds from rest.
        /// </summary>
        public Vector2 Acceleration = new Vector2(-5f, 0f);

        public Texture2D texture;
        public Vector2 origin;

        /// <summary>
        /// TotalHP keeps the starting health, which the push ratio, the hit flash and the
        /// DeadDivide split use. hp is the value that hits reduce.
        /// </summary>
        public int TotalHP;
        public int hp;
        /// <summary>
        /// Fixed at construction from the starting hp, so later damage does not lower the payout.
        /// </summary>
        public int score;
        public EnemyType enemyType;
        /// <summary>
        /// Only bullets whose type name matches this value's name push or damage the enemy.
        /// ColorSwitch enemies reroll it.
        /// </summary>
        public EnemyWeaknessType weaknessType;
        public int dmg;

        public float rotation = 0f;
        /// <summary>
        /// Spin speed in radians per second, random in [-0.5, 0.5). Its sign flips on every hit and
        /// every wall bounce.
        /// </summary>
        public float rotationAmt;

        /// <summary>
        /// Damage cooldown. HitTimer counts down every frame and must be at or below zero for a hit
        /// to subtract hp, after which it restarts at HitTime seconds.
        /// </summary>
        public float HitTime = 0.1f;
        public TimeSpan HitTimer;
        /// <summary>
        /// Per-type scratch timers and flags. Each behaviour routine below sets its own meaning for
        /// them.
        /// </summary>
        public TimeSpan Action1Timer;
        public TimeSpan Action2Timer;
        public bool isAction1 = false;
        public bool isAction2 = false;

        /// <summary>
        /// Tint used when drawing, taken from ColorHelper for the current weakness.
        /// </summary>
        Color c;

        /// <summary>
        /// Box the size of the unscaled texture with its top-left at Position minus origin, so it
        /// is centred on Position.
        /// </summary>
        public Rectangle BoundingRectangle
        {
            get
            {
                return new Rectangle((int)(Position.X - origin.X), (int)(Position.Y - origin.Y),
                    texture.Width, texture.Height);
            }

        }

        /// <summary>
        /// Circle centred on Position whose radius is one third of the texture width, using integer
        /// division: a 64-pixel texture gives 21. CheckOthers uses it to separate this enemy from
        /// enemies, cells and the player.
        /// </summary>
        public Circle BoundingCircle
        {
            get
            {
                return new Circle(Position, (texture.Width / 3));
            }

        }

        /// <summary>
        /// Order matters here. hp is assigned before getScore because score is hp times a type
        /// multiplier, and LoadContent must run before anything reads texture or origin. HitTimer
        /// starts at one second, so during the first second hits push the enemy but deal no damage.
        /// </summary>
        public Enemy(Level level, Vector2 position, EnemyType type, EnemyWeaknessType weaknessType, int hp, int dmg)
        {
            this.level = level;
            Position = position;
            this.enemyType = type;
            this.weaknessType = weaknessType;
            TotalHP = hp;
            this.hp = TotalHP;
            this.dmg = dmg;
            HitTimer = TimeSpan.FromSeconds(1.0f);
            score = getScore();
            rotationAmt = (float)level.game.r.NextDouble() - 0.5f;
            LoadContent();
            c = ColorHelper.getColor(weaknessType, level.game.r);
            
        }

        /// <summary>
        /// Several types share one of four random germ textures, chosen with level.game.r. origin
        /// is the texture centre with integer halving, so a 65 by 40 texture gives (32, 20); both
        /// the bounds and Draw place and rotate the sprite around it.
        /// </summary>
        private void LoadContent()
        {
            switch (enemyType)
            {
                case EnemyType.Normal:
                case EnemyType.Shooter : 
                case EnemyType.SinCurve:
                case EnemyType.ColorSwitch : 
                    texture = level.game.TextureLoader.germTextures.germTextureList[level.game.r.Next(4)];
                    break;
                case EnemyType.Divide : 
                case EnemyType.DeadDivide:
                    texture = level.game.TextureLoader.germTextures.DivideTexture;
                    break;
                case EnemyType.Seeker : 
                case EnemyType.Kamakazi:
                    texture = level.game.TextureLoader.germTextures.SeekerTexture;
                    break;
                case EnemyType.SpinShooter : 
                    texture = level.game.TextureLoader.germTextures.SpinnerTexture;
                    break;

                case EnemyType.Shield :
                    texture = level.game.TextureLoader.germTextures.germTextureList[level.game.r.Next(4)];
                    break;

                case EnemyType.Tiny : 
                    texture = level.game.TextureLoader.germTextures.TinyTexture;
                    break;

                default : 
                    texture = level.game.TextureLoader.germTextures.germTextureList[level.game.r.Next(4)];
                    break;
            }
            origin = new Vector2(texture.Width / 2, texture.Height / 2);
        }

        /// <summary>
        /// Score is the starting hp times a type multiplier: 4 for Divide, SpinShooter and
        /// ColorSwitch; 3 for Kamakazi; 2 for Seeker, DeadDivide, Shooter, SinCurve and Shield; 1
        /// for anything else. A Divide enemy with 20 hp scores 80.
        /// </summary>
        private int getScore()
        {
            int m;
            switch (enemyType)
            {
                case EnemyType.Divide :
                case EnemyType.SpinShooter : 
                case EnemyType.ColorSwitch : 
                    m = 4;
                    break;
                case EnemyType.Kamakazi : 
                    m = 3;
                    break;
                case EnemyType.Seeker : 
                case EnemyType.DeadDivide :
                    m = 2;
                    break;
                case EnemyType.Shooter :
                case EnemyType.SinCurve:
                case EnemyType.Shield : 
                    m = 2;
                    break;
                case EnemyType.Normal : 
                default : 
                    m = 1;
                    break;
            }
                

            return hp * m;
        }

        /// <summary>
        /// Called once per frame. Rotation and HitTimer advance for every type before the behaviour
        /// runs, and the despawn check uses the position after it.
        /// </summary>
        public void Update(GameTime gameTime)
        {

            rotation += rotationAmt * (float)gameTime.ElapsedGameTime.TotalSeconds;
            HitTimer -= gameTime.ElapsedGameTime;
            
            switch (enemyType)
            {
                case EnemyType.DeadDivide : 
                    UpdateNormal(gameTime);
                    break;
                case EnemyType.Divide : 
                    UpdateDivide(gameTime);
                    break;
                case EnemyType.Kamakazi:
                    UpdateKamakazi(gameTime);
                    break;
                case EnemyType.Normal :
                    UpdateNormal(gameTime);
                    break;
                case EnemyType.Seeker :
                    UpdateSeeker(gameTime);
                    break;
                case EnemyType.Shield : 
                    UpdateNormal(gameTime);
                    break;
                case EnemyType.Shooter : 
                    UpdateShooter(gameTime);
                    break;
                case EnemyType.SpinShooter : 
                    UpdateSpinShooter(gameTime);
                    break; 
                case EnemyType.SinCurve :
                case EnemyType.Tiny : 
                    UpdateSin(gameTime); 
                    break;
                case EnemyType.ColorSwitch : 
                    UpdateColorSwitch(gameTime);
                    break;
                default :
                    UpdateNormal(gameTime);
                    break;
            }

            // An enemy is removed only once its centre is more than 100 units left of x = 0.
            if (Position.X < -100)
                    level.DespawnEnemy(this);
            
        }

        //Update methods below

        private void UpdateNormal(GameTime gameTime)
        {
            // Base movement shared by almost every type: acceleration, wall bounce, separation
            // pushes, a clamp to ±10 horizontally and ±20 vertically, then a move scaled by
            // NormalEnemySpeed. From rest, Velocity.X reaches -5 after one second and is held at
            // -10 from two seconds on.
            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
            Velocity += Acceleration * elapsed;
            Velocity = CheckWall(Position, Velocity);
            Velocity = CheckOthers(Position, Velocity);
            Velocity.X = MathHelper.Clamp(Velocity.X, -10f, 10);
            Velocity.Y = MathHelper.Clamp(Velocity.Y, -20f, 20);
            Position += Velocity * GameConstants.NormalEnemySpeed  * elapsed;
            
        }

        /// <summary>
        /// Moves normally until the player comes within 500 units, then sets isAction1 and never
        /// clears it. While the enemy is more than 100 units right of the player, Velocity is reset
        /// every frame to length 10 aimed at the player. Once past that line it keeps its last
        /// heading, still accelerating leftward and clamped to ±10 on both axes.
        /// </summary>
        private void UpdateSeeker(GameTime gameTime)
        {
            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
            if (!isAction1)
            {
                if (DrawPrimitives.getDistance(Position, level.player.Position) < 500f)
                {
                    //PLZ SEEK
                    isAction1 = true;
                }
                else
                    UpdateNormal(gameTime);
            }
            else
            {
                if (Position.X > level.player.Position.X + 100f)
                {
                    Vector2 aim = level.player.Position - Position;
                    aim.Normalize();
                    Velocity = aim * 10f;
                }

                Velocity += Acceleration * elapsed;
                Velocity = CheckWall(Position, Velocity);
                Velocity = CheckOthers(Position, Velocity);
                Velocity.X = MathHelper.Clamp(Velocity.X, -10f, 10);
                Velocity.Y = MathHelper.Clamp(Velocity.Y, -10f, 10);
                Position += Velocity * GameConstants.SeekerEnemySpeed * elapsed;
            
        
            }
        }

        /// <summary>
        /// Runs in three phases. The first call starts Action1Timer at KamakaziTime, and the enemy
        /// moves normally while it runs. When it expires the enemy aims once at the player with
        /// speed 10, then keeps that heading, scaled by KamakaziEnemySpeed, without re-aiming.
        /// </summary>
        private void UpdateKamakazi(GameTime gameTime)
        {
            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
            if (!isAction1)
            {
                Action1Timer = TimeSpan.FromSeconds(GameConstants.KamakaziTime);
                isAction1 = true;
                UpdateNormal(gameTime);
            }
            else if(!isAction2)
            {
                Action1Timer -= gameTime.ElapsedGameTime;
                if (Action1Timer < TimeSpan.Zero)
                {
                    isAction2 = true;
                    Vector2 aim = level.player.Position - Position;
                    aim.Normalize();
                    Velocity = aim * 10f;
                }
                UpdateNormal(gameTime);
            }
            else
            {
                Velocity += Acceleration * elapsed;
                Velocity = CheckWall(Position, Velocity);
                Velocity = CheckOthers(Position, Velocity);
                Velocity.X = MathHelper.Clamp(Velocity.X, -10f, 10);
                Velocity.Y = MathHelper.Clamp(Velocity.Y, -10f, 10);
                Position += Velocity * GameConstants.KamakaziEnemySpeed * elapsed;

            }


        }

        /// <summary>
        /// Action1Timer starts at zero, so the first update fires at once. Each shot is a unit
        /// direction toward the player with level-dependent damage. The next delay is a whole
        /// number of seconds from ShooterTime upward; for example, ShooterTime 3 gives 3, 4 or 5
        /// seconds.
        /// </summary>
        private void UpdateShooter(GameTime gameTime)
        {
            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
            Action1Timer -= gameTime.ElapsedGameTime;
            if (Action1Timer < TimeSpan.Zero)
            {
                Action1Timer = TimeSpan.FromSeconds(level.game.r.Next((int)GameConstants.ShooterTime) + GameConstants.ShooterTime);
                Vector2 v = level.player.Position - Position;
                v.Normalize();
                level.SpawnBullet(BulletType.EnemyNormal, Stage.getEnemyBulletDmg(level.levelIndex), Position, v, false);
            }

            UpdateNormal(gameTime);
        }

        /// <summary>
        /// Runs a cycle of twice ShooterTime, with Action1Timer counting down from the top, so the
        /// first half is plain movement. In the second half, below ShooterTime, the sprite spins an
        /// extra half turn per second. It also fires along its current rotation each time
        /// Action2Timer expires, then restarts that timer at SpinShooterTime.
        /// </summary>
        private void UpdateSpinShooter(GameTime gameTime)
        {
            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
            Action1Timer -= gameTime.ElapsedGameTime;
            if (Action1Timer < TimeSpan.Zero)
            {
                Action1Timer = TimeSpan.FromSeconds(GameConstants.ShooterTime * 2);
            }
            if (Action1Timer < TimeSpan.FromSeconds(GameConstants.ShooterTime))
            {
                rotation += MathHelper.Pi * elapsed;
                Action2Timer -= gameTime.ElapsedGameTime;
                if(Action2Timer < TimeSpan.Zero)
                {
                    Vector2 v = new Vector2((float)Math.Cos(rotation), (float)Math.Sin(rotation));
                    level.SpawnBullet(BulletType.EnemyNormal, Stage.getEnemyBulletDmg(level.levelIndex), Position, v, false);
                    Action2Timer = TimeSpan.FromSeconds(GameConstants.SpinShooterTime);

                }
            }


            UpdateNormal(gameTime);
        }

        /// <summary>
        /// Weaves vertically on a cycle of twice SinTime: above SinTime, Velocity.Y eases toward
        /// -SinVelocityY, and below it toward +SinVelocityY. Each update closes 10% of the gap
        /// regardless of elapsed time, so the weave follows the frame rate. UpdateNormal then
        /// clamps the velocity and may bounce it.
        /// </summary>
        private void UpdateSin(GameTime gameTime)
        {
            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
            Action1Timer -= gameTime.ElapsedGameTime;
            if(Action1Timer < TimeSpan.Zero)
            {
                Action1Timer = TimeSpan.FromSeconds(GameConstants.SinTime*2);
            }
            if (Action1Timer < TimeSpan.FromSeconds(GameConstants.SinTime))
            {
                Velocity.Y = MathHelper.Lerp(Velocity.Y, GameConstants.SinVelocityY, 0.1f);
            }
            else
            {
                Velocity.Y = MathHelper.Lerp(Velocity.Y, -GameConstants.SinVelocityY, 0.1f);
            }
            UpdateNormal(gameTime);
        }

        /// <summary>
        /// Every ColorSwitchTime seconds, starting on the first update, rerolls weaknessType among
        /// the first four enum values and recolours the tint to match. This changes which bullet
        /// colour can hurt the enemy.
        /// </summary>
        private void UpdateColorSwitch(GameTime gameTime)
        {
            Action1Timer -= gameTime.ElapsedGameTime;
            if (Action1Timer < TimeSpan.Zero)
            {
                Action1Timer = TimeSpan.FromSeconds(GameConstants.ColorSwitchTime);
                weaknessType = (EnemyWeaknessType)level.game.r.Next(4);
                c = ColorHelper.getColor(weaknessType, level.game.r);
            }
            UpdateNormal(gameTime);
        }

        /// <summary>
        /// The first call schedules a split at a random moment within DivideTime. Children made by
        /// SpawnDivide arrive with isAction1 set and a full DivideTime, so they skip that step.
        /// Each split halves hp: 8 becomes two 4s, then four 2s. An enemy with 2 or 3 hp calls
        /// SpawnDivide(1), which removes it without children.
        /// </summary>
        private void UpdateDivide(GameTime gameTime)
        {
            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
            if (!isAction1)
            {
                Action1Timer = TimeSpan.FromSeconds(level.game.r.NextDouble() * GameConstants.DivideTime);
                isAction1 = true;
                UpdateNormal(gameTime);
            }
            else
            {
                Action1Timer -= gameTime.ElapsedGameTime;
                if(Action1Timer < TimeSpan.Zero)
                {
                    // SpawnDivide despawns this enemy, but the UpdateNormal call below still runs
                    // for this frame.
                    SpawnDivide(hp/2);
                }
                UpdateNormal(gameTime);
            }

        }

        /// <summary>
        /// Children are made only when hp is above 1. They are two copies of this enemy's type and
        /// weakness, placed 10 units above and below, moving vertically apart at NormalEnemySpeed
        /// with this enemy's horizontal velocity. Their timers are set after construction because
        /// the constructor leaves Action1Timer at zero.
        /// </summary>
        private void SpawnDivide(int hp)
        {
            if (hp > 1)
            {
                Enemy p = new Enemy(level, new Vector2(Position.X, Position.Y-10), enemyType, weaknessType, hp, dmg);
                p.Velocity = new Vector2(Velocity.X, -GameConstants.NormalEnemySpeed);
                p.isAction1 = true;
                p.Action1Timer = TimeSpan.FromSeconds(GameConstants.DivideTime);

                Enemy q = new Enemy(level, new Vector2(Position.X, Position.Y+10), enemyType, weaknessType, hp, dmg);
                q.Velocity = new Vector2(Velocity.X, GameConstants.NormalEnemySpeed);
                q.isAction1 = true;
                q.Action1Timer = TimeSpan.FromSeconds(GameConstants.DivideTime);
                level.SpawnEnemy(p);
                level.SpawnEnemy(q);

            }
            level.DespawnEnemy(this);
        }

        /// <summary>
        /// Reverses vertical velocity and spin when the enemy is above EnemySpawnMinY still moving
        /// up, or below EnemySpawnMaxY still moving down. Checking the direction stops an enemy
        /// that is already heading back from being flipped again.
        /// </summary>
        private Vector2 CheckWall(Vector2 position, Vector2 Velocity)
        {
            if((Position.Y<GameConstants.EnemySpawnMinY &&Velocity.Y<0) || (Position.Y > GameConstants.EnemySpawnMaxY && Velocity.Y > 0))
            {
                Velocity.Y = Velocity.Y * -1;
                rotationAmt*=-1;
            }
            
            return Velocity;
        }

        /// <summary>
        /// Adds separation impulses: 0.8 away from each overlapping enemy and cell, and 10 away
        /// from the player, but only while the player's HitTimer is positive. Impulses add up, so
        /// three overlapping neighbours give 2.4 before the caller's clamp.
        /// </summary>
        private Vector2 CheckOthers(Vector2 position, Vector2 Velocity)
        {
            int i = 0;
            while (i < level.enemies.Count)
            {
                // If this enemy is in level.enemies, it overlaps itself with a zero offset, which
                // adds nothing.
                if (BoundingCircle.Intersects(level.enemies[i].BoundingCircle))
                {
                    Vector2 dir = BoundingCircle.Center - level.enemies[i].BoundingCircle.Center;
                    // A zero offset is not normalized; any other becomes unit length.
                    if (dir.X != 0 || dir.Y != 0) dir.Normalize();
                    dir *= 0.8f;
                    Velocity += dir;
                    
                }
                ++i;
            }

            i = 0;
            while (i < level.cells.Count)
            {
                if (BoundingCircle.Intersects(level.cells[i].BoundingCircle))
                {
                    Vector2 dir = BoundingCircle.Center - level.cells[i].BoundingCircle.Center;
                    if (dir.X != 0 || dir.Y != 0) dir.Normalize();
                    dir*=0.8f;
                    Velocity += dir;
                    
                }
                ++i;
            }

            if (level.player.HitTimer > TimeSpan.Zero)
            {
                if (BoundingCircle.Intersects(level.player.BoundingCircle))
                {
                    Vector2 dir = BoundingCircle.Center - level.player.BoundingCircle.Center;
                    if (dir.X != 0 || dir.Y != 0) dir.Normalize();
                    dir *= 10f;
                    Velocity += dir;
                    
                }
            }
            

            

            return Velocity;
        }

        /// <summary>
        /// Adds an outside impulse to Velocity; the next update's clamp limits the result.
        /// </summary>
        public void Push(Vector2 vec)
        {
            Velocity += vec;
        }

        /// <summary>
        /// Knockback is damage divided by starting health, times 5, so 10 damage on a 50 hp enemy
        /// gives 1. Float division keeps small ratios from truncating to zero.
        /// </summary>
        private float getPushRatio(int dmg)
        {
            
            return (float)dmg / (float)this.TotalHP * 5f;
        }

        /// <summary>
        /// r.Next(100) &gt; 90 holds for 91 to 99, a 9% chance of a powerup of one of the first
        /// four types. The powerup is launched leftward with a random whole vertical speed from
        /// -NormalEnemySpeed up to one less than NormalEnemySpeed.
        /// </summary>
        private void Kill(BulletType bulletType, bool isExplosion)
        {
            if(level.game.r.Next(100) > 90)
            {
                Vector2 v = new Vector2(-GameConstants.NormalEnemySpeed, level.game.r.Next(-GameConstants.NormalEnemySpeed, GameConstants.NormalEnemySpeed));
                level.SpawnPowerup((PowerupType)level.game.r.Next(4), Position, v);
            }
            
            level.particles.spawnSplatter(Position, 50, bulletType);
            level.game.gameAudio.playSound("BigSplat");
            level.killCount++;
            level.Score += score;
            level.money += Stage.getEnemyValue(level.levelIndex);

            // Kills by explosion do not fill the bomb meter.
            if (!isExplosion)
            {
                level.game.thisSaveGameData.stats.FillBombMeter(1);
            }
            //spawn divide enemies if there's a death divide;
            if(enemyType == EnemyType.DeadDivide)
            {
                SpawnDivide(TotalHP/10);
            }
            
            level.DespawnEnemy(this);
        }

        /// <summary>
        /// Every hit flips the spin. Only a bullet whose enum name matches weaknessType pushes the
        /// enemy back along +X. It deals damage, splatter and a fresh 0.1-second cooldown only once
        /// HitTimer has run out. At zero hp or less, Kill is called.
        /// </summary>
        public void Hit(BulletType bulletType, int dmg, bool isExplosion)
        {
            rotationAmt *= -1;
            if(bulletType.ToString() == weaknessType.ToString())
            {
                Velocity.X += getPushRatio(dmg);
                if (HitTimer <= TimeSpan.Zero)
                {
                    

                    HitTimer = TimeSpan.FromSeconds(HitTime);
                    hp -= dmg;
                    level.particles.spawnSplatter(Position, 10, bulletType);
                    level.game.gameAudio.playSound("Splat");
                    
                    if (hp <= 0)
                    {
                        Kill(bulletType, isExplosion);
                    }
                }
            }

        }


        /// <summary>
        /// True when the texture boxes of this enemy and the player overlap.
        /// </summary>
        private bool CheckCollision()
        {
            //if bounding rect bounding box intersects
            if(BoundingRectangle.Intersects(level.player.BoundingRectangle))
            {
                return true;
            }
            else return false;
        }

        /// <summary>
        /// While the enemy is damaged and within the hit cooldown, a white copy at 1.3 times scale
        /// is submitted before the tinted sprite as a flash. Because HitTimer also starts at one
        /// second, new undamaged enemies show no flash.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
           

            if(hp<TotalHP && HitTimer > TimeSpan.Zero)
            spriteBatch.Draw(texture, Position, null, Color.White, rotation, origin, 1.3f, SpriteEffects.None, 1f);

            spriteBatch.Draw(texture, Position, null, c, rotation, origin, 1f, SpriteEffects.None, 1f);
            
        }

        /// <summary>
        /// Returns a fixed colour per weakness, and white for any other value. Unlike the tint c,
        /// it uses no randomness.
        /// </summary>
        public Color getEnemyColor()
        {
            switch (weaknessType)
            {
                case EnemyWeaknessType.Red :
                    return new Color(255, 50, 50);
                case EnemyWeaknessType.Blue : 
                    return Color.LightBlue;
                case EnemyWeaknessType.Green : 
                    return Color.LightGreen;
                case EnemyWeaknessType.Yellow : 
                    return new Color(255, 255, 75);
                default : 
                    return Color.White;
                }
            }
        }
}
