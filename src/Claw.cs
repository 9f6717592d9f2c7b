/*
 * Runs the player's claw as a state machine advanced by Update each frame: a launch sends it out
 * at the save's claw speed until it touches an enemy or cell, which is removed from the level and
 * held, or until it reaches the claw length, and then it returns. A held target can be discarded,
 * absorbed for a stat buff while it shrinks over a countdown, or, with the Bomb stat, charged
 * through ChargeBomb and EndCharge and fired on the following Update. Every position is an offset
 * from level.player.Position, so the claw moves with the player, and Draw renders according to the
 * same state.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;

namespace BioShooter
{
    public class Claw
    {
        #region Properties

        /// <summary>
        /// Supplies the player position that all claw positions hang from, along with the save
        /// stats, audio, particles and the enemy and cell lists searched for grabs.
        /// </summary>
        public Level level;

        /// <summary>
        /// Claw point relative to the player. It starts at (75, 0), the resting distance that the
        /// return test compares with. Reset leaves it alone, so a launch starts wherever the last
        /// return stopped.
        /// </summary>
        public Vector2 PositionOffset;
        /// <summary>
        /// Set at launch and used unchanged both going out and coming back; Update multiplies it by
        /// ClawSpeed, so its length scales the speed.
        /// </summary>
        public Vector2 Direction;
        public float rotation;
        public float length;
        /// <summary>
        /// Retract is at rest, with or without a held target; Open extends, Shut returns after full
        /// length, Grab returns with a target, and Charge holds a target while a bomb charges.
        /// </summary>
        public ClawState state;

        public Texture2D ShutTexture;
        public Texture2D OpenTexture;
        public Texture2D GrabTexture;

        private Animation OpenAnimation;
        private Animation ShutAnimation;
        private Animation GrabAnimation;

        private AnimationPlayer clawSprite;

        /// <summary>
        /// Half the shut texture's size, and only BoundingRectangle uses it. With a 40 by 40
        /// texture, the fixed 50 by 50 box runs from 20 left of and above the claw point to 30
        /// right of and below it.
        /// </summary>
        public Vector2 origin;

        public TimeSpan AbsorbTimer;

        public Rectangle BoundingRectangle
        {
            get
            {
                Vector2 clawPosition = level.player.Position + PositionOffset;
                return new Rectangle((int)(clawPosition.X - origin.X), (int)(clawPosition.Y - origin.Y), 50, 50);
            }
        }

        /// <summary>
        /// CheckCollision tests this radius 25 circle, centred on the claw point, against each
        /// enemy and cell.
        /// </summary>
        public Circle BoundingCircle
        {
            get
            {
                Vector2 clawPosition = level.player.Position + PositionOffset;
                return new Circle(clawPosition, 25);
            }
        }

        /// <summary>
        /// Where absorb and charge particles spawn. While a target is held it ignores
        /// PositionOffset and is the player position moved right by the target texture's width,
        /// which is 40 pixels for a 40 pixel wide cell. ShootBomb launches from the same point.
        /// </summary>
        public Vector2 ClawCenter
        {
            get 
            {
                if (cell != null)
                {
                    return level.player.Position + new Vector2(cell.texture.Width, 0);
                }
                else if (enemy != null)
                {
                    return level.player.Position + new Vector2(enemy.texture.Width, 0);
                }
                return level.player.Position + PositionOffset;
            }
        }

        /// <summary>
        /// The held target, null when nothing is held; wherever both are tested, the cell is
        /// checked first.
        /// </summary>
        public Cell cell = null;
        public Enemy enemy = null;
        /// <summary>
        /// isCharging is set by ChargeBomb and cleared by EndCharge. wasCharging copies it at the
        /// end of every Update, so the first Update after charging stops sees true then false and
        /// fires the bomb.
        /// </summary>
        private Boolean wasCharging = false;
        private Boolean isCharging = false;
        /// <summary>
        /// While true, ChargeBomb does nothing, no bomb is fired, UseClawScan does nothing, and
        /// UseClaw launches instead of using the held target.
        /// </summary>
        public Boolean isAbsorbing = false;
        public float AbsorbTime = 1f;
        /// <summary>
        /// Draw scale of the held target at rest; it is lowered during an absorb and set back to 1
        /// when the absorb ends.
        /// </summary>
        public float absorbScale = 1f;

        #endregion

        #region Initialization
        /// <summary>
        /// Starts at rest; Direction is still zero here, so rotation is Atan2(0, 0), which is 0.
        /// </summary>
        public Claw(Level level)
        {
            this.level = level;
            state = ClawState.Retract;
            length = 0f;
            PositionOffset = new Vector2(75, 0);
            rotation = getRotation();
            LoadContent();
        }
        private void LoadContent()
        {
            ShutTexture = level.game.Content.Load<Texture2D>("Sprites/ClawClose");
            OpenTexture = level.game.Content.Load<Texture2D>("Sprites/ClawOpen");
            GrabTexture = level.game.Content.Load<Texture2D>("Sprites/ClawGrab");
            ShutAnimation = new Animation(ShutTexture, 0.1f, false);
            OpenAnimation = new Animation(OpenTexture, 0.1f, false);
            GrabAnimation = new Animation(GrabTexture, 0.1f, false);
            origin = new Vector2(ShutTexture.Width / 2,
                                   ShutTexture.Height / 2);
        }

        /// <summary>
        /// Drops the target and returns to rest, but keeps PositionOffset, Direction and the absorb
        /// and charge flags.
        /// </summary>
        public void Reset()
        {
            cell = null;
            enemy = null;
            state = ClawState.Retract;
        }

        /// <summary>
        /// Acts only at rest. When a target is held and no absorb is running, a press starts a bomb
        /// charge if the Bomb stat is owned and otherwise discards the target. In every other case
        /// the claw launches, and an absorb still running is cut short and its target dropped
        /// first.
        /// </summary>
        public void UseClaw(Vector2 direction)
        {
            if (state == ClawState.Retract)
            {
                if (!isAbsorbing && (cell != null || enemy != null))
                {
                    if (level.game.thisSaveGameData.stats.Bomb)
                    {
                        state = ClawState.Charge;
                    }
                    else
                    {
                        DestroyCellGerm();
                    }
                }
                else
                {
                    level.game.gameAudio.playSound("Claw");
                    DestroyCellGerm();
                    state = ClawState.Open;
                    clawSprite.PlayAnimation(OpenAnimation);
                    Direction = direction;
                }
            }
        }

        /// <summary>
        /// With the Scan stat, a held target is absorbed for its buff; without it, the target is
        /// simply discarded. A target already being absorbed is left to finish.
        /// </summary>
        public void UseClawScan()
        {
            if (state == ClawState.Retract)
            {
                if (!isAbsorbing && (cell != null || enemy != null))
                {
                    if (level.game.thisSaveGameData.stats.Scan)
                    {
                        AbsorbCellGerm();
                    }
                    else
                    {
                        DestroyCellGerm();
                    }
                }
            }
        }

        /// <summary>
        /// The buff is granted at once; the countdown that follows only shrinks and then drops the
        /// target. Red cells heal, white cells give the white-blood buff, any other cell type gives
        /// nothing yet is still absorbed, and an enemy gives the colour buff for its weakness type.
        /// </summary>
        private void AbsorbCellGerm()
        {
            if (cell != null)
            {
                switch (cell.type)
                {
                    case CellType.Red: 
                        level.game.thisSaveGameData.stats.Heal();
                        break;
                    case CellType.White: 
                        level.game.thisSaveGameData.stats.GetWhiteBloodBuff();
                        break;
                }
            }
            else if (enemy != null)
            {
                level.game.thisSaveGameData.stats.GetColorBuff(enemy.weaknessType);
            }
            StartAbsorbCell();
        }

        private void StartAbsorbCell()
        {
            level.game.gameAudio.playSound("Absorb");
            AbsorbTimer = TimeSpan.FromSeconds(AbsorbTime);
            isAbsorbing = true;
        }

        /// <summary>
        /// Called repeatedly while charging: each call adds one unit through stats.ChargeBomb(1)
        /// and spawns five charge particles at ClawCenter. The Powerup sound plays only on the call
        /// that begins a charge.
        /// </summary>
        public void ChargeBomb(int amt)
        {
            if (!isAbsorbing)
            {
                if (!isCharging)
                {
                    level.game.gameAudio.playSound("Powerup");
                }
                isCharging = true;
                level.game.thisSaveGameData.stats.ChargeBomb(1);
                level.particles.spawnCharge(ClawCenter, 5);
            }
        }

        /// <summary>
        /// Only clears the flag; the next Update sees the drop against wasCharging and fires.
        /// </summary>
        public void EndCharge()
        {
            isCharging = false;
        }

        /// <summary>
        /// With charge stored, the held target's texture becomes a bomb moving right at BombSpeed
        /// from the ClawCenter point, with BombRadius and the charged damage. With no charge, the
        /// target is simply discarded. Both paths end at rest with both charge flags cleared.
        /// </summary>
        private void ShootBomb()
        {
            if (level.game.thisSaveGameData.stats.curBombDamage > 0)
            {
                isCharging = false;
                wasCharging = false;
                state = ClawState.Retract;
                if (cell != null)
                {
                    Vector2 bombOrigin = level.player.Position + new Vector2(cell.texture.Width, 0);
                    level.SpawnBomb(bombOrigin, new Vector2(GameConstants.BombSpeed, 0), level.game.thisSaveGameData.stats.BombRadius, level.game.thisSaveGameData.stats.curBombDamage, cell.texture);
                    cell = null;
                }
                else if (enemy != null)
                {
                    Vector2 bombOrigin = level.player.Position + new Vector2(enemy.texture.Width, 0);
                    level.SpawnBomb(bombOrigin, new Vector2(GameConstants.BombSpeed, 0), level.game.thisSaveGameData.stats.BombRadius, level.game.thisSaveGameData.stats.curBombDamage, enemy.texture);
                    enemy = null;
                }
                // With availBombDamage 10 and curBombDamage 4, 6 remains and the charge restarts
                // from 0.
                level.game.thisSaveGameData.stats.availBombDamage -= level.game.thisSaveGameData.stats.curBombDamage;
                level.game.thisSaveGameData.stats.curBombDamage = 0;
            }
            else
            {
                isCharging = false;
                wasCharging = false;
                state = ClawState.Retract;
                DestroyCellGerm();
            }
        }

        /// <summary>
        /// Also ends any absorb and restores full scale; when both targets are set, only the cell
        /// is cleared.
        /// </summary>
        private void DestroyCellGerm()
        {
            isAbsorbing = false;
            absorbScale = 1f;
            if (cell != null)
            {
                cell = null;
            }
            else if (enemy != null)
            {
                enemy = null;
            }
        }
        #endregion

        #region Update/Collision/Score

        /// <summary>
        /// The bomb check runs before the state switch and wasCharging is copied last; moving
        /// either one breaks detection of the frame in which charging stops.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            if (wasCharging && !isCharging && !isAbsorbing)
            {
                ShootBomb();
            }

            if (isAbsorbing)
            {
                AbsorbTimer -= gameTime.ElapsedGameTime;
                // The shrink is per frame, not per second: at 60 updates a second, a 1 second
                // absorb ends near scale 0.4.
                absorbScale -= 0.01f;
                level.particles.spawnAbsorb(ClawCenter, 5);
                if (AbsorbTimer <= TimeSpan.Zero)
                {
                    isAbsorbing = false;
                    absorbScale = 1f;
                    DestroyCellGerm();
                }
            }

            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
            
            switch (state)
            {
                case ClawState.Retract: //Not doing anything
                    break;
                case ClawState.Open: //Going out now
                    // Tested at last frame's position, before moving; a grab changes the state,
                    // but the claw still moves outward this frame.
                    if (CheckCollision())//collision: grab and go back
                    {
                        state = ClawState.Grab;
                        clawSprite.PlayAnimation(GrabAnimation);
                    }
                    PositionOffset += Direction * level.game.thisSaveGameData.stats.ClawSpeed * elapsed;
                    // The distance is the length of PositionOffset. If a grab and this limit
                    // happen in the same frame, Shut replaces Grab while the target stays held, so
                    // the target is not drawn until the claw is back at rest.
                    if (DrawPrimitives.getDistance(level.player.Position + PositionOffset, level.player.Position) > level.game.thisSaveGameData.stats.ClawLen)
                    {
                        //stretched as far as it could
                        state = ClawState.Shut;
                        clawSprite.PlayAnimation(ShutAnimation);
                    }
                    break;
                case ClawState.Shut: //Come back in
                    PositionOffset -= Direction * level.game.thisSaveGameData.stats.ClawSpeed * elapsed;
                    // 75 matches the initial resting offset, so the claw counts as retracted once
                    // it is back at that distance, or once coming back no longer brings it nearer
                    // (a path that only grazes the 75 circle). PositionOffset is not snapped
                    // back, so it can end slightly inside 75.
                    if (DrawPrimitives.getDistance(level.player.Position + PositionOffset, level.player.Position) <= 75 || Vector2.Dot(PositionOffset, Direction) <= 0)
                    {
                        state = ClawState.Retract;
                    }
                    break;
                // Returns exactly like Shut; the separate state only lets Draw show the held
                // target on the claw.
                case ClawState.Grab: //Come back in
                    PositionOffset -= Direction * level.game.thisSaveGameData.stats.ClawSpeed * elapsed;
                    if (DrawPrimitives.getDistance(level.player.Position + PositionOffset, level.player.Position) <= 75 || Vector2.Dot(PositionOffset, Direction) <= 0)
                    {
                        state = ClawState.Retract;
                    }
                    break;
                case ClawState.Charge: //charging the bomb
                    break;
            }
            wasCharging = isCharging;
        }
        /// <summary>
        /// Enemies are searched before cells, so an enemy wins when both touch the claw. The first
        /// hit, scanning each list from its end, is removed from the level and held.
        /// </summary>
        private Boolean CheckCollision()
        {
            for (int i = level.enemies.Count - 1; i >= 0; i--)
            {
                if (level.enemies[i].BoundingCircle.Intersects(BoundingCircle))
                {
                    enemy = level.enemies[i];
                    level.DespawnEnemy(enemy);
                    return true;
                }
            }
            for (int i = level.cells.Count - 1; i >= 0; i--)
            {
                if (level.cells[i].BoundingCircle.Intersects(BoundingCircle))
                {
                    isAbsorbing = false;
                    absorbScale = 1f;
                    cell = level.cells[i];
                    level.DespawnCell(cell);
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Angle of Direction in radians, measured from the positive X axis.
        /// </summary>
        private float getRotation()
        {
            return (float)Math.Atan2(Direction.Y, Direction.X);
        }
        #endregion

        #region Draws & Needed Stuff

        /// <summary>
        /// At rest with nothing held, nothing is drawn. Held targets are centred on the claw point,
        /// with enemies tinted by getEnemyColor; only at rest are they drawn at absorbScale, so the
        /// shrink shows only there.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            Vector2 clawPosition = level.player.Position + PositionOffset;
            switch (state)
            {
                case ClawState.Retract:
                    if (cell != null)
                    {
                        spriteBatch.Draw(cell.texture, 
                            clawPosition, 
                            null, 
                            Color.White, 
                            0f, 
                            new Vector2(cell.texture.Width / 2, cell.texture.Height / 2),
                            absorbScale, 
                            SpriteEffects.None, 
                            0f
                            );
                    }
                    else if(enemy != null)
                    {
                        spriteBatch.Draw(enemy.texture,
                            clawPosition,
                            null,
                            enemy.getEnemyColor(),
                            0f,
                            new Vector2(enemy.texture.Width / 2, enemy.texture.Height / 2),
                            absorbScale,
                            SpriteEffects.None,
                            0f
                            );
                    }
                    break;
                case ClawState.Charge:
                    if (cell != null)
                    {
                        spriteBatch.Draw(cell.texture,
                            clawPosition,
                            null,
                            Color.White,
                            0f,
                            new Vector2(cell.texture.Width / 2, cell.texture.Height / 2),
                            1,
                            SpriteEffects.None,
                            0f
                            );
                    }
                    else if (enemy != null)
                    {
                        spriteBatch.Draw(enemy.texture,
                            clawPosition,
                            null,
                            enemy.getEnemyColor(),
                            0f,
                            new Vector2(enemy.texture.Width / 2, enemy.texture.Height / 2),
                            1,
                            SpriteEffects.None,
                            0f
                            );
                    }
                    break;
                // Open, Shut and Grab draw the line first, so the claw sprite sits over it.
                case ClawState.Open:
                    DrawClawLine(gameTime, spriteBatch);
                    clawSprite.Draw(gameTime, spriteBatch, clawPosition,
                        SpriteEffects.None);
                    break;
                case ClawState.Shut:
                    DrawClawLine(gameTime, spriteBatch);
                    clawSprite.Draw(gameTime, spriteBatch, clawPosition,
                        SpriteEffects.None);
                    break;
                case ClawState.Grab:
                    DrawClawLine(gameTime, spriteBatch);
                    clawSprite.Draw(gameTime, spriteBatch, clawPosition,
                        SpriteEffects.None);
                    // Drawn after the sprite, so the target covers the claw.
                    if (cell != null)
                    {
                        spriteBatch.Draw(cell.texture,
                            clawPosition,
                            null,
                            Color.White,
                            0f,
                            new Vector2(cell.texture.Width / 2, cell.texture.Height / 2),
                            1,
                            SpriteEffects.None,
                            0f
                            );
                    }
                    else if (enemy != null)
                    {
                        spriteBatch.Draw(enemy.texture,
                            clawPosition,
                            null,
                            enemy.getEnemyColor(),
                            0f,
                            new Vector2(enemy.texture.Width / 2, enemy.texture.Height / 2),
                            1,
                            SpriteEffects.None,
                            0f
                            );
                    }
                    break;
            }
        }
        /// <summary>
        /// Stretches WhitePixel into a 4 pixel dark grey line from 2 pixels above the player to a
        /// point 10 left of and 2 above the claw point.
        /// </summary>
        private void DrawClawLine(GameTime gameTime, SpriteBatch spriteBatch)
        {
            Vector2 clawPosition = level.player.Position + PositionOffset;
            DrawPrimitives.drawLine(level.player.Position + new Vector2(0,-2), clawPosition + new Vector2(-10,-2), 4, level.game.WhitePixel, Color.DarkGray, spriteBatch);
        }
    
        #endregion
    }
}
