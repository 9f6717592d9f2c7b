/*
 * Drives one piece of a boss: each frame it checks for contact with the player, then moves by the
 * behaviour its type selects. It takes damage only from bullets whose type name matches its
 * weakness. It reads shared state through boss.level (player, random generator, audio, particles,
 * save stats) and removes itself through boss.DespawnBossPart on contact or death. Swarm parts
 * steer using every other part in boss.bossParts, so their movement depends on the whole list.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using MathLibraries;

namespace BioShooter
{
    public class BossPart
    {
        /// <summary>
        /// Owning boss; every access to the level, player, random generator and the part list goes
        /// through it.
        /// </summary>
        public Boss boss;
        public Vector2 position;
        /// <summary>
        /// Meaning depends on type: Dart and Swarm2 keep it as a direction scaled by a fixed speed
        /// when moving, Tether keeps it in pixels per second.
        /// </summary>
        Vector2 velocity;

        public Texture2D texture;
        public BossPartType type;
        public EnemyWeaknessType weaknessType;

        /// <summary>
        /// Chosen once from the weakness type; tints both the sprite and the tether line.
        /// </summary>
        Color color;

        /// <summary>
        /// Random starting angle in [0, 2π); Circle parts use it as their orbit angle, while Draw
        /// passes 0 so the sprite itself is never rotated.
        /// </summary>
        float rotation;

        int totalHP;
        /// <summary>
        /// Counts down from totalHP, and only through weakness hits.
        /// </summary>
        int hp;

        public BossPart(Boss b, Vector2 pos, Texture2D texture, BossPartType type, EnemyWeaknessType weaknessType,
        int hp)
        {
            this.boss = b;
            this.position = pos;
            this.texture = texture;
            this.type = type;
            this.weaknessType = weaknessType;
            this.totalHP = hp;
            this.hp = totalHP;

            // Gives each circling part a different starting point on its orbit.
            this.rotation = (float)(boss.level.game.r.NextDouble() * MathHelper.TwoPi);

            this.color = ColorHelper.getColor(weaknessType, b.level.game.r);
        }

        public Circle BoundingCircle
        {
            get
            {
                // Radius is half the texture width; the height is ignored.
                return new Circle(position, texture.Width / 2);
            }
        }

        public void Update(GameTime gameTime)
        {
            // Contact costs the player half the boss damage with integer division (damage 15 deals
            // 7) and despawns this part; there is no return, so the movement below still runs this
            // frame.
            if (boss.level.player.BoundingCircle.Intersects(BoundingCircle))//check player collisoin
            {
                boss.level.player.Hit(boss.damage / 2);
                boss.DespawnBossPart(this);
            }

            // Swarm parts move with UpdateSwarm2.
            switch (this.type)
            {
                case BossPartType.Dart:
                    UpdateDart(gameTime);
                    break;
                case BossPartType.Circle:
                    UpdateCircle(gameTime);
                    break;
                case BossPartType.Tether:
                    UpdateTether(gameTime);
                    break;
                case BossPartType.Swarm:
                    UpdateSwarm2(gameTime);
                    break;
            }
            
        }

        public void Hit(BulletType type, int amt)
        {
            // Compares enum member names as strings, so a bullet matches when its type has the
            // same name as the weakness even though the two enums are different types. A
            // non-matching hit does nothing, not even the sound.
            bool isWeakness = type.ToString() == weaknessType.ToString();
            if (isWeakness)
            {
                boss.level.game.gameAudio.playSound("Splat");
                hp -= amt;
                // Uses <= so overkill damage also kills.
                if (hp <= 0)
                {
                    Kill(type);
                }
            }
        }

        public void Kill(BulletType type)
        {
            // Spawns 10 splatter particles for the bullet type, adds 1 to the bomb meter, then
            // despawns the part.
            boss.level.particles.spawnSplatter(position, 10, type);
            boss.level.game.thisSaveGameData.stats.FillBombMeter(1);
            boss.DespawnBossPart(this);
        }

        /// <summary>
        /// The loop also visits this part itself; that overlap yields a zero offset, which the
        /// guard below skips.
        /// </summary>
        private void UpdateSwarm(GameTime gameTime)
        {
            Vector2 totalVelocity = new Vector2(0, 0);
            Vector2 totalPosition = boss.Position;
            foreach (BossPart part in boss.bossParts)
            {
                totalPosition += part.position;
                totalVelocity += part.velocity;
                if(BoundingCircle.Intersects(part.BoundingCircle))//check collision with other parts
                {
                    Vector2 newVelocity = this.BoundingCircle.Center - part.BoundingCircle.Center;
                    // Normalizing a zero vector gives NaN, so this guard skips it.
                    if (newVelocity.X != 0 || newVelocity.Y != 0)
                        newVelocity.Normalize();
                    newVelocity *= 0.8f;
                    this.velocity += newVelocity;
                }
            }
            //Avg all parts positions
            totalPosition /= boss.bossParts.Count;
            totalVelocity /= boss.bossParts.Count;

            //simulate boids swarm
            Vector2 PositionToUse = boss.Position - this.position;
            // Target is half of (offset to boss plus average velocity). With offset (100,0),
            // average velocity (20,0) and current velocity 0, the rule is (60,0) and the lerp
            // gives 30, inside the ±100 clamp.
            Vector2 rule = (PositionToUse + totalVelocity) / 2;
            this.velocity.X = MathHelper.Clamp(MathHelper.Lerp(velocity.X, rule.X, 0.5f), -100, 100);
            this.velocity.Y = MathHelper.Clamp(MathHelper.Lerp(velocity.Y, rule.Y, 0.5f),-100,100);
            this.position += this.velocity * (float)gameTime.ElapsedGameTime.TotalSeconds;
        }

        /// <summary>
        /// Boids-style steering: pull toward the boss, push away from parts closer than 30 px, and
        /// weight the velocity of farther parts by 0. Each term is normalized before weighting, so
        /// the weights set their relative strength, and the sum is normalized again so the speed
        /// stays 400 px/s.
        /// </summary>
        private void UpdateSwarm2(GameTime gameTime)
        {
            // Velocity starts at zero, so the first call seeds a random direction (each axis in
            // [-300, 300)); only its direction matters after the normalization below.
            if (velocity.X == 0 && velocity.Y == 0)
            {
                this.velocity = new Vector2(boss.level.game.r.Next(-300, 300), boss.level.game.r.Next(-300, 300));
            }
            Vector2 totalPosition = position;
            Vector2 totalVelocity = new Vector2(0, 0);
            Vector2 repulsion = new Vector2(0, 0);
            Vector2 PositionToUse = new Vector2(0, 0);
            foreach (BossPart part in boss.bossParts)
            {
                if(part != this)
                {
                    totalPosition += part.position;
                    float distance = DrawPrimitives.getDistance(part.position, position);
                    // Within 30 px a neighbour adds its offset as repulsion; farther away it adds
                    // its velocity.
                    if (distance < 30)
                        repulsion += (position - part.position);
                    else
                        totalVelocity += part.velocity;
                }
            }
            //Avg all parts positions
            totalVelocity /= boss.bossParts.Count;
            totalPosition /= boss.bossParts.Count;
            PositionToUse = boss.Position - position;

            //normalize
            totalVelocity = Normalize(totalVelocity);
            PositionToUse = Normalize(PositionToUse);
            repulsion = Normalize(repulsion);

            // Example: boss pull (1,0) and repulsion (0,1) add (0.075, 2), so repulsion dominates
            // whenever neighbours are close.
            velocity += ((PositionToUse * 0.075f) + (totalVelocity * (0f)) + (repulsion * 2f));
            velocity.Normalize();

            this.position += this.velocity * 400 * (float)gameTime.ElapsedGameTime.TotalSeconds;
        }

        /// <summary>
        /// Returns the unit vector, or the zero vector unchanged.
        /// </summary>
        private Vector2 Normalize(Vector2 vec)
        {
            // Same zero guard as above: only a zero vector comes back unnormalized.
            if (vec.X != 0 || vec.Y != 0)
            {
                vec.Normalize();
            }
            return vec;
        }

        /// <summary>
        /// Homes on the player. Each frame the unit velocity moves 5% of the way toward the unit
        /// direction to the player, then the part moves 300 px/s times that vector's length. From
        /// rest the first step gives a length of 0.05, or 15 px/s, which grows on later frames;
        /// sharp turns shorten the vector and slow it.
        /// </summary>
        private void UpdateDart(GameTime gameTime)
        {
            Vector2 PositionToUse = boss.level.player.Position - this.position;

            PositionToUse.Normalize();
            if (this.velocity.X != 0 || this.velocity.Y != 0)//prevents all zeroes matrix
                this.velocity.Normalize();
            this.velocity.X = MathHelper.Lerp(this.velocity.X, PositionToUse.X, 0.05f);
            this.velocity.Y = MathHelper.Lerp(this.velocity.Y, PositionToUse.Y,0.05f);
            this.position += this.velocity * 300 * (float)gameTime.ElapsedGameTime.TotalSeconds;
        }

        private void UpdateCircle(GameTime gameTime)
        {
            // Orbits at 2 radians per second at twice the boss radius; position is set outright,
            // so velocity plays no part.
            this.rotation += (float)gameTime.ElapsedGameTime.TotalSeconds * 2;
            this.position = boss.Position + new Vector2((float)Math.Cos(this.rotation), (float)Math.Sin(this.rotation)) * boss.BoundingCircle.Radius * 2;
        }

        private void UpdateTether(GameTime gameTime)
        {
            // Aims for a box around the midpoint between boss and player. Outside the box it picks
            // a new random point in the box and heads there; inside it keeps its current velocity
            // until it drifts out again.
            Vector2 bossToPlayerVector = boss.level.player.Position - boss.Position;
            Vector2 midPoint = boss.Position + bossToPlayerVector / 2;
            if (!checkTetherPos(midPoint))
            {
                this.velocity = getNewTetherPos(midPoint);

            }
            this.position += this.velocity * (float)gameTime.ElapsedGameTime.TotalSeconds;
        }

        private bool checkTetherPos(Vector2 midPoint)
        {
            // Box is 100 px wide centred on the midpoint X and twice the boss radius tall centred
            // on its Y; the part is tested as a 1×1 rectangle at its truncated position.
            Rectangle midRect = new Rectangle((int)(midPoint.X - 50), (int)(midPoint.Y - boss.BoundingCircle.Radius), 100, (int)boss.BoundingCircle.Radius * 2);
            Rectangle thisRect = new Rectangle((int)this.position.X, (int)this.position.Y, 1, 1);
            if (midRect.Intersects(thisRect))
            {
                return true;
            }
            return false;
        }

        private Vector2 getNewTetherPos(Vector2 midPoint)
        {
            float yRadius = boss.BoundingCircle.Radius;
            // Random.Next excludes its upper bound, so the X offset falls in [-50, 49].
            Vector2 newPos = new Vector2(midPoint.X + boss.level.game.r.Next(-50, 50), midPoint.Y + boss.level.game.r.Next(-(int)yRadius, (int)yRadius));
            // Using the full offset as velocity brings the part to the point in about one second.
            return newPos - this.position;
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            if (this.type == BossPartType.Tether)//Tether style
            {
                // The 3 px tether line runs to the boss and is drawn first, so the sprite covers
                // its end.
                DrawPrimitives.drawLine(this.position, boss.Position, 3, boss.level.game.WhitePixel, color, spriteBatch);
            }
            // Centred on position through a texture-centre origin, at scale 1.
            spriteBatch.Draw(texture, position, null, color, 0f, new Vector2(texture.Width/2, texture.Height/2), 1f, SpriteEffects.None, 0f);
        }
    }
}
