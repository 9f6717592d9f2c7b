/*
 * Runs one scripted boss enemy. The constructor picks random textures, derives HP and damage from
 * the boss type, and builds a timed list of script events for that type. Each Update advances a
 * script clock and applies the current event's per-frame behaviour, such as moving, charging,
 * spinning while shooting or spraying bullets. It also fires the next event once its start time is
 * reached, and the list loops forever. CheckBullet and CheckBomb route incoming damage to the body
 * or its spawned parts, and the body only loses HP to shots matching its current weakness colour.
 * When HP runs out, a timed dying phase plays, then Die pays out rewards and clears level.boss.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BioShooter
{
    /// <summary>
    /// Update, Draw, CheckBullet, CheckBomb, Hit, Die, Dying and DespawnBossPart are the public
    /// entry points, and everything else is driven from them.
    /// </summary>
    public class Boss
    {
        /// <summary>
        /// Shared game state: the player, bullet and enemy spawning, particles, score, money and
        /// the random generator level.game.r are all reached through this.
        /// </summary>
        public Level level;
        /// <summary>
        /// Centre of the body: origin is the texture centre, so drawing, BoundingCircle and every
        /// bullet or enemy spawn treat this point as the middle of the sprite.
        /// </summary>
        public Vector2 Position;
        /// <summary>
        /// Radians. UpdatePulsate turns it slowly backwards, UpdateSpinShoot adds to it, and
        /// SpinShoot also uses it as the firing direction.
        /// </summary>
        public float rotation;
        /// <summary>
        /// Counts down from PulsateTime and is reset once it goes negative, which sets the period
        /// of the size pulse.
        /// </summary>
        private TimeSpan PulsateTimer;
        /// <summary>
        /// Rewritten on every Update by UpdatePulsate; Draw shrinks it further for mini bosses.
        /// </summary>
        public float scale;
        public float scale2;
        public float rotation2;
        /// <summary>
        /// Length in seconds of one pulse cycle.
        /// </summary>
        private float PulsateTime = 2f;
        public Texture2D texture;
        public Texture2D texture2;
        public Texture2D bossPartTexture;
        /// <summary>
        /// Half the texture size, so Position maps to the sprite centre.
        /// </summary>
        public Vector2 origin;
        /// <summary>
        /// Its enum number scales HP, damage and spawned-enemy stats, and it selects which script
        /// is loaded.
        /// </summary>
        public BossType type;
        /// <summary>
        /// Counts up and is reset to zero when the script wraps; event start times are measured
        /// against it.
        /// </summary>
        public TimeSpan ScriptTimer;
        /// <summary>
        /// Counts down every frame with no lower bound; a value above zero means the post-hit
        /// cooldown is running and the body is drawn shaking.
        /// </summary>
        public TimeSpan HitTimer;
        /// <summary>
        /// Mini bosses get lower stats, are drawn at 75% scale and do not start level completion
        /// when they die.
        /// </summary>
        public bool isMiniBoss = false;
        /// <summary>
        /// Seconds of cooldown after a damaging hit; during it, matching shots still make a sound
        /// but take no HP.
        /// </summary>
        public float HitTime = 0.1f;
        public int HP;
        public int TotalHP;
        /// <summary>
        /// Used for contact damage and for spray bullets; seeking shots deal twice this.
        /// </summary>
        public int damage;
        /// <summary>
        /// Colour that bullets must match for the body to lose HP; SwitchColor can change it
        /// mid-fight.
        /// </summary>
        private EnemyWeaknessType weaknessType;
        /// <summary>
        /// Tint derived from weaknessType and recomputed whenever it changes.
        /// </summary>
        private Color color;
        /// <summary>
        /// Null until the first event triggers. After a one-shot event fires it stays current,
        /// which leaves the body without scripted movement or spray until the next event.
        /// </summary>
        private BossScriptEvent currentEvent;
        /// <summary>
        /// spawnBossPart never lets this list grow past 20 entries.
        /// </summary>
        public System.Collections.Generic.List<BossPart> bossParts = new System.Collections.Generic.List<BossPart>();
        /// <summary>
        /// Must be ordered by start time, because Update only tests the entry at scriptIndex.
        /// </summary>
        public System.Collections.Generic.List<BossScriptEvent> scriptEvents;
        /// <summary>
        /// Index of the next event waiting to trigger, not of the current one.
        /// </summary>
        public int scriptIndex = 0;
        /// <summary>
        /// Once true, the script, part updates and contact damage stop, and Hit ignores further
        /// shots.
        /// </summary>
        public bool isDying = false;
        /// <summary>
        /// Seconds left of the dying phase; it is set only when HP reaches zero.
        /// </summary>
        public TimeSpan DyingTimer;
        public float DyingTime = 2f;

        public Rectangle BoundingRectangle
        {
            get
            {
                // Top-left corner is the centre minus origin. The size is the raw texture,
                // ignoring scale and rotation, so the rectangle does not follow the pulse.
                int x = (int)(Position.X - origin.X);
                int y = (int)(Position.Y - origin.Y);

                return new Rectangle(x, y, texture.Width, texture.Height);
            }
        }

        public Circle BoundingCircle
        {
            get
            {
                // Radius is half the texture width with integer division, so a width of 257 gives
                // 128; the pulse scale is not applied.
                return new Circle(Position, (texture.Width / 2));
            }
        }

        /// <summary>
        /// Order matters here. LoadContent must run first because origin and the bounding shapes
        /// need texture, and LoadLevelBoss fills scriptEvents, which the first Update indexes.
        /// </summary>
        public Boss(Level level, Vector2 position, BossType type, EnemyWeaknessType weaknessType, bool isMiniBoss)
        {
            this.level = level;
            Position = position;
            this.type = type;
            this.weaknessType = weaknessType;
            this.isMiniBoss = isMiniBoss;
            

            LoadContent();
            LoadLevelBoss();

            // The tint is chosen after the weakness is stored; getColor also receives the shared
            // random generator.
            color = ColorHelper.getColor(weaknessType, level.game.r);

            // The pulse starts at a full period.
            PulsateTimer = TimeSpan.FromSeconds(PulsateTime);
        }

        /// <summary>
        /// HP and damage grow linearly with the boss type's enum number. If (int)type is 9, a mini
        /// boss gets 10*200 = 2000 HP and 10*5 = 50 damage, and a full boss gets 7500 HP and 100
        /// damage. Higher numbers keep raising HP, but damage is then capped.
        /// </summary>
        private void LoadLevelBoss()
        {
            //load stats
            if (isMiniBoss)
            {
                TotalHP = ((int)type + 1) * 200;
                damage = ((int)type + 1) * 5;
                // Any damage past 50, which happens once (int)type + 1 exceeds 10, is clamped to
                // 50.
                if (damage > 50) { damage = 50; }
            }
            else
            {
                TotalHP = ((int)type + 1) * 750;
                damage = ((int)type + 1) * 10;
                // Full bosses clamp at 100, which also happens once (int)type + 1 exceeds 10.
                if (damage > 100) { damage = 100; }
            }


            //load scripts
            switch (type)
            {
                // Each type gets its own list. The switch has no default, so every BossType that
                // is used must appear here for scriptEvents to be set.
                case BossType.B1:
                    scriptEvents = LoadScript1();
                    break;
                case BossType.B2:
                    scriptEvents = LoadScript2();
                    break;
                case BossType.B3:
                    scriptEvents = LoadScript3();
                    break;
                case BossType.B4:
                    scriptEvents = LoadScript4();
                    break;
                case BossType.B5:
                    scriptEvents = LoadScript5();
                    break;
                case BossType.B6:
                    scriptEvents = LoadScript6();
                    break;
                case BossType.B7:
                    scriptEvents = LoadScript7();
                    break;
                case BossType.B8:
                    scriptEvents = LoadScript8();
                    break;
                case BossType.B9:
                    scriptEvents = LoadScript9();
                    break;
                case BossType.B10:
                    scriptEvents = LoadScript10();
                    break;
                case BossType.B11:
                    scriptEvents = LoadScript11();
                    break;
                case BossType.B12:
                    scriptEvents = LoadScript12();
                    break;
                case BossType.B13:
                    scriptEvents = LoadScript13();
                    break;
                case BossType.B14:
                    scriptEvents = LoadScript14();
                    break;
                case BossType.B15:
                    scriptEvents = LoadScript15();
                    break;
                case BossType.B16:
                    scriptEvents = LoadScript16();
                    break;
                case BossType.B17:
                    scriptEvents = LoadScript17();
                    break;
                case BossType.B18:
                    scriptEvents = LoadScript18();
                    break;
                case BossType.B19:
                    scriptEvents = LoadScript19();
                    break;
                case BossType.B20:
                    scriptEvents = LoadScript20();
                    break;

            }

            // Starts at full health; this must follow the stats so HP equals the computed TotalHP.
            HP = TotalHP;
        }

        private void LoadContent()
        {
            // Texture choice is random and independent of type. Next(8) picks an index from 0 to 7
            // and Next(5) one from 0 to 4, so the lists need at least 8 and 5 entries.
            texture = level.game.TextureLoader.bossTextures.bossTextureList[level.game.r.Next(8)];
            bossPartTexture = level.game.TextureLoader.bossTextures.bossPartTextureList[level.game.r.Next(5)];
            // Integer division centres the origin, so a 200x150 texture gives (100, 75).
            origin = new Vector2(texture.Width / 2, texture.Height / 2);
        }


        //Scripts

        #region Scripts


        private System.Collections.Generic.List<BossScriptEvent> LoadScript1()
        {
            // Update reads each event's type, start time, amount and vector. Start times must rise
            // through the list because only one event is tested at a time. Here the boss charges
            // the player, drifts toward (800, 300) from 1 s, changes colour at 4.9 s, and the
            // event at 5 s closes the cycle.
            System.Collections.Generic.List<BossScriptEvent> newScripts = new System.Collections.Generic.List<BossScriptEvent>();
            // ChargePlayer reads amount as a speed in units per second, so this chases at 500 per
            // second until the next event.
            newScripts.Add(new BossScriptEvent(BossScriptEventType.ChargePlayer, 0f, 500f, new Vector2(0f, 0f)));
            // MoveDestination eases toward the vector by the amount fraction of the remaining gap
            // each frame, so 0.01 closes 1% per frame.
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 1f, 0.01f, new Vector2(800f, 300f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.SwitchColor, 4.9f, 1f, new Vector2(0f, 0f)));
            // The last event wraps the script: ScriptTimer returns to zero in the same frame, so
            // the first event takes over on the next frame and this move acts for only one frame.
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 5f, 0.01f, new Vector2(800f, 300f)));

            return newScripts;
        }

        private System.Collections.Generic.List<BossScriptEvent> LoadScript2()
        {
            System.Collections.Generic.List<BossScriptEvent> newScripts = new System.Collections.Generic.List<BossScriptEvent>();
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 0f, 0.1f, new Vector2(800f, 300f)));
            // For ShootManyBullets the amount only has to be above zero. The spray rate is fixed
            // by a random roll in UpdateShootMany, so 500 here and 20 in LoadScript5 shoot the
            // same way.
            newScripts.Add(new BossScriptEvent(BossScriptEventType.ShootManyBullets, 0.2f, 500f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 3f, 0.01f, new Vector2(800f, 300f)));

            return newScripts;
        }

        private System.Collections.Generic.List<BossScriptEvent> LoadScript3()
        {
            System.Collections.Generic.List<BossScriptEvent> newScripts = new System.Collections.Generic.List<BossScriptEvent>();
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 0f, 0.1f, new Vector2(800f, 300f)));
            // A one-shot event: it fires a single aimed shot, then the boss stands still until the
            // move at 0.5 s.
            newScripts.Add(new BossScriptEvent(BossScriptEventType.ShootSingleBullet, 0.2f, 1f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 0.5f, 0.01f, new Vector2(800f, 300f)));

            return newScripts;
        }

        private System.Collections.Generic.List<BossScriptEvent> LoadScript4()
        {
            System.Collections.Generic.List<BossScriptEvent> newScripts = new System.Collections.Generic.List<BossScriptEvent>();
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 0f, 0.01f, new Vector2(800f, 300f)));
            // As the closing event this also wraps the script, so the cycle is two seconds of
            // moving followed by five spawned enemies.
            newScripts.Add(new BossScriptEvent(BossScriptEventType.SpawnEnemy, 2f, 5f, new Vector2(0f, 0f)));

            return newScripts;
        }

        private System.Collections.Generic.List<BossScriptEvent> LoadScript5()
        {
            System.Collections.Generic.List<BossScriptEvent> newScripts = new System.Collections.Generic.List<BossScriptEvent>();
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 0f, 0.1f, new Vector2(800f, 300f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.ShootManyBullets, 0.2f, 20f, new Vector2(0f, 0f)));
            // The colour changes about every two seconds, because this closing event wraps the
            // script.
            newScripts.Add(new BossScriptEvent(BossScriptEventType.SwitchColor, 2f, 0f, new Vector2(0f, 0f)));

            return newScripts;
        }


        private System.Collections.Generic.List<BossScriptEvent> LoadScript6()
        {
            System.Collections.Generic.List<BossScriptEvent> newScripts = new System.Collections.Generic.List<BossScriptEvent>();
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 0f, 0.1f, new Vector2(800f, 300f)));
            // SpinShoot reads amount as an angular speed in radians per second, so π turns the
            // firing direction half a circle each second.
            newScripts.Add(new BossScriptEvent(BossScriptEventType.SpinShoot, 0.2f, (float)Math.PI, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 2f, 0.01f, new Vector2(800f, 300f)));

            return newScripts;
        }

        private System.Collections.Generic.List<BossScriptEvent> LoadScript7()
        {
            System.Collections.Generic.List<BossScriptEvent> newScripts = new System.Collections.Generic.List<BossScriptEvent>();
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 0f, 0.1f, new Vector2(800f, 300f)));
            // Asks for 20 Circle parts, but spawnBossPart stops adding at 20 live parts, so later
            // cycles only replace parts that were lost.
            newScripts.Add(new BossScriptEvent(BossScriptEventType.SpawnBossPartCircle, 0.2f, 20f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.ShootManyBullets, 2f, 50f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 5f, 0.01f, new Vector2(800f, 300f)));

            return newScripts;
        }

        private System.Collections.Generic.List<BossScriptEvent> LoadScript8()
        {
            System.Collections.Generic.List<BossScriptEvent> newScripts = new System.Collections.Generic.List<BossScriptEvent>();
            // These moves use 0.03 per frame and three-second windows to visit the corners
            // (800,200), (300,200), (300,400) and (800,400) in turn.
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 0f, 0.03f, new Vector2(800f, 200f)));
            // Tether parts are requested just before the first shot; each cycle tops the list back
            // up toward the 20-part limit.
            newScripts.Add(new BossScriptEvent(BossScriptEventType.SpawnBossPartTether, 2.9f, 20f, new Vector2(0f, 0f)));
            // Single shots are timed 0.05 to 0.1 s before each move, so the boss fires from the
            // corner it has nearly reached.
            newScripts.Add(new BossScriptEvent(BossScriptEventType.ShootSingleBullet, 2.95f, 50f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 3f, 0.03f, new Vector2(300f, 200f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.ShootSingleBullet, 5.9f, 50f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 6f, 0.03f, new Vector2(300f, 400f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.ShootSingleBullet, 8.9f, 50f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 9f, 0.03f, new Vector2(800f, 400f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.ShootSingleBullet, 11.9f, 50f, new Vector2(0f, 0f)));
            // Same target as the move at 9 s; as the closing event it mainly wraps the script.
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 12f, 0.03f, new Vector2(800f, 400f)));

            return newScripts;
        }

        private System.Collections.Generic.List<BossScriptEvent> LoadScript9()
        {
            System.Collections.Generic.List<BossScriptEvent> newScripts = new System.Collections.Generic.List<BossScriptEvent>();
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 0f, 0.1f, new Vector2(800f, 300f)));
            // For spawn events the amount is cast to int as the part count. Here 2, 4, 6 and 8
            // parts are requested in turn, and 2+4+6+8 = 20 is exactly the limit on the first
            // pass.
            newScripts.Add(new BossScriptEvent(BossScriptEventType.SpawnBossPartDart, 0.2f, 2f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.ShootManyBullets, 1f, 50f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.SpawnBossPartDart, 2f, 4f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.ShootManyBullets, 3f, 50f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.SpawnBossPartDart, 4f, 6f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.ShootManyBullets, 5f, 50f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.SpawnBossPartDart, 6f, 8f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.ShootManyBullets, 7f, 50f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 8f, 0.01f, new Vector2(800f, 300f)));

            return newScripts;
        }

        private System.Collections.Generic.List<BossScriptEvent> LoadScript10()
        {
            System.Collections.Generic.List<BossScriptEvent> newScripts = new System.Collections.Generic.List<BossScriptEvent>();
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 0f, 0.1f, new Vector2(800f, 300f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.SpawnBossPartSwarm, 0.2f, 20f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.ShootManyBullets, 2f, 50f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.ShootSingleBullet, 4f, 50f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 5f, 0.01f, new Vector2(800f, 300f)));
            return newScripts;
        }

        private System.Collections.Generic.List<BossScriptEvent> LoadScript11()
        {
            System.Collections.Generic.List<BossScriptEvent> newScripts = new System.Collections.Generic.List<BossScriptEvent>();
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 0f, 0.03f, new Vector2(800f, 200f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.SpawnBossPartTether, 2.9f, 5f, new Vector2(0f, 0f)));
            // Events 0.01 s apart still trigger on separate frames, because Update tests only one
            // event per frame, so each follows one frame after the previous.
            newScripts.Add(new BossScriptEvent(BossScriptEventType.SpawnBossPartCircle, 2.92f, 5f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.SpawnBossPartSwarm, 2.93f, 5f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.SpawnBossPartDart, 2.94f, 5f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.ShootSingleBullet, 2.95f, 50f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 3f, 0.03f, new Vector2(300f, 200f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.ShootSingleBullet, 5.9f, 50f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 6f, 0.03f, new Vector2(300f, 400f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.ShootSingleBullet, 8.9f, 50f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 9f, 0.03f, new Vector2(800f, 400f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.ShootSingleBullet, 11.9f, 50f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 12f, 0.03f, new Vector2(800f, 400f)));

            return newScripts;
        }

        private System.Collections.Generic.List<BossScriptEvent> LoadScript12()
        {
            System.Collections.Generic.List<BossScriptEvent> newScripts = new System.Collections.Generic.List<BossScriptEvent>();
            newScripts.Add(new BossScriptEvent(BossScriptEventType.ChargePlayer, 0f, 400f, new Vector2(0f, 0f)));
            // At 2π radians per second the firing direction makes one full turn each second.
            newScripts.Add(new BossScriptEvent(BossScriptEventType.SpinShoot, 1f, (float)(Math.PI * 2), new Vector2(800f, 300f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 5f, 0.01f, new Vector2(800f, 300f)));
            // Two moves go to the same point back to back; the one at 7 s closes the cycle and
            // wraps the script.
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 7f, 0.01f, new Vector2(800f, 300f)));

            return newScripts;
        }

        private System.Collections.Generic.List<BossScriptEvent> LoadScript13()
        {
            System.Collections.Generic.List<BossScriptEvent> newScripts = new System.Collections.Generic.List<BossScriptEvent>();
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 0f, 0.02f, new Vector2(800f, 200f)));
            // Parts spawn 0.01 s before the first of three shots spaced 0.2 s apart at each stop.
            newScripts.Add(new BossScriptEvent(BossScriptEventType.SpawnBossPartSwarm, 2.49f, 20f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.ShootSingleBullet, 2.5f, 50f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.ShootSingleBullet, 2.7f, 50f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.ShootSingleBullet, 2.9f, 50f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 3f, 0.02f, new Vector2(400f, 200f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.ShootSingleBullet, 5.5f, 50f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.ShootSingleBullet, 5.7f, 50f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.ShootSingleBullet, 5.9f, 50f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 6f, 0.02f, new Vector2(800f, 400f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.ShootSingleBullet, 8.5f, 50f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.ShootSingleBullet, 8.7f, 50f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.ShootSingleBullet, 8.9f, 50f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 9f, 0.02f, new Vector2(400f, 400f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.ShootSingleBullet, 11.5f, 50f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.ShootSingleBullet, 11.7f, 50f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.ShootSingleBullet, 11.9f, 50f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 12f, 0.02f, new Vector2(800f, 200f)));

            return newScripts;
        }

        private System.Collections.Generic.List<BossScriptEvent> LoadScript14()
        {
            System.Collections.Generic.List<BossScriptEvent> newScripts = new System.Collections.Generic.List<BossScriptEvent>();
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 0f, 0.01f, new Vector2(800f, 200f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.SpawnBossPartCircle, 0.99f, 10f, new Vector2(0f, 0f)));
            // Each spin lasts one second until the next move, so with π, 2π, π/2 and π/4 the aim
            // sweeps half a turn, a full turn, a quarter turn and an eighth.
            newScripts.Add(new BossScriptEvent(BossScriptEventType.SpinShoot, 1f, (float)Math.PI, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 2f, 0.01f, new Vector2(400f, 200f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.SpinShoot, 3f, (float)(Math.PI * 2), new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 4f, 0.01f, new Vector2(400f, 400f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.SpinShoot, 5f, (float)(Math.PI / 2), new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 6f, 0.01f, new Vector2(800f, 400f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.SpinShoot, 7f, (float)Math.PI / 4, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 8f, 0.01f, new Vector2(800f, 400f)));

            return newScripts;
        }

        private System.Collections.Generic.List<BossScriptEvent> LoadScript15()
        {
            System.Collections.Generic.List<BossScriptEvent> newScripts = new System.Collections.Generic.List<BossScriptEvent>();
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 0f, 0.1f, new Vector2(800f, 300f)));
            // Parts are requested 0.01 s before the attack, so both start on neighbouring frames.
            newScripts.Add(new BossScriptEvent(BossScriptEventType.SpawnBossPartTether, 0.49f, 20f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.ShootManyBullets, 0.5f, 100f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 3f, 0.01f, new Vector2(800f, 300f)));

            return newScripts;
        }

        private System.Collections.Generic.List<BossScriptEvent> LoadScript16()
        {
            System.Collections.Generic.List<BossScriptEvent> newScripts = new System.Collections.Generic.List<BossScriptEvent>();
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 0f, 0.1f, new Vector2(800f, 300f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.SpawnBossPartCircle, 0.49f, 20f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.ShootManyBullets, 0.5f, 100f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 3f, 0.01f, new Vector2(800f, 300f)));

            return newScripts;
        }

        private System.Collections.Generic.List<BossScriptEvent> LoadScript17()
        {
            System.Collections.Generic.List<BossScriptEvent> newScripts = new System.Collections.Generic.List<BossScriptEvent>();
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 0f, 0.1f, new Vector2(800f, 300f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.SpawnBossPartTether, 0.49f, 20f, new Vector2(0f, 0f)));
            // Five enemies are spawned per cycle of about three seconds.
            newScripts.Add(new BossScriptEvent(BossScriptEventType.SpawnEnemy, 0.5f, 5f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 3f, 0.01f, new Vector2(800f, 300f)));

            return newScripts;
        }

        private System.Collections.Generic.List<BossScriptEvent> LoadScript18()
        {
            System.Collections.Generic.List<BossScriptEvent> newScripts = new System.Collections.Generic.List<BossScriptEvent>();
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 0f, 0.1f, new Vector2(800f, 300f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.SpawnBossPartSwarm, 0.49f, 20f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.SpawnEnemy, 0.5f, 5f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 3f, 0.01f, new Vector2(800f, 300f)));

            return newScripts;
        }

        private System.Collections.Generic.List<BossScriptEvent> LoadScript19()
        {
            System.Collections.Generic.List<BossScriptEvent> newScripts = new System.Collections.Generic.List<BossScriptEvent>();
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 0f, 0.1f, new Vector2(800f, 300f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.SpawnBossPartTether, 0.49f, 20f, new Vector2(0f, 0f)));
            // Three aimed shots 0.1 s apart, then a spray that lasts until the colour change at 5
            // s closes the cycle.
            newScripts.Add(new BossScriptEvent(BossScriptEventType.ShootSingleBullet, 0.5f, 5f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.ShootSingleBullet, 0.6f, 5f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.ShootSingleBullet, 0.7f, 5f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.ShootManyBullets, 0.8f, 500f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.SwitchColor, 5f, 0.01f, new Vector2(800f, 300f)));
            return newScripts;
        }

        private System.Collections.Generic.List<BossScriptEvent> LoadScript20()
        {
            System.Collections.Generic.List<BossScriptEvent> newScripts = new System.Collections.Generic.List<BossScriptEvent>();
            newScripts.Add(new BossScriptEvent(BossScriptEventType.MoveDestination, 0f, 0.1f, new Vector2(800f, 300f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.SpawnBossPartSwarm, 0.48f, 20f, new Vector2(0f, 0f)));
            // Ten enemies plus swarm parts up to the limit open each cycle; the boss then spins
            // and fires for 4.5 s until the colour change wraps the script.
            newScripts.Add(new BossScriptEvent(BossScriptEventType.SpawnEnemy, 0.49f, 10f, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.SpinShoot, 0.5f, (float)Math.PI, new Vector2(0f, 0f)));
            newScripts.Add(new BossScriptEvent(BossScriptEventType.SwitchColor, 5f, 0f, new Vector2(0f, 0f)));

            return newScripts;
        }


        #endregion

        /// <summary>
        /// PulsateTimer runs from 2 s down to 0, so sin(t·π) goes through one full period.
        /// Lerp(1.1, 0.9, s) = 1.1 - 0.2·s then swings scale between 0.9 at t = 0.5 and 1.3 at t =
        /// 1.5, and it is 1.1 at the ends.
        /// </summary>
        private void UpdatePulsate(GameTime gameTime)
        {
            //pulse size
            PulsateTimer -= gameTime.ElapsedGameTime;
            // The reset only happens after the timer is already slightly negative. The pulse still
            // stays smooth because sin(t·π) repeats every 2 s.
            if (PulsateTimer < TimeSpan.Zero)
            {
                PulsateTimer = TimeSpan.FromSeconds(PulsateTime);
            }
            scale = MathHelper.Lerp(1.1f, 0.9f, (float)Math.Sin(PulsateTimer.TotalSeconds * Math.PI));

            // A constant slow turn of 0.1 radians per second, added on top of any SpinShoot
            // rotation.
            rotation -= (0.1f) * (float)gameTime.ElapsedGameTime.TotalSeconds;
        }

        /// <summary>
        /// Per frame: the pulse and timers update first. Then either the dying countdown runs, or
        /// the live path runs: parts, contact damage, the current event's continuous action and at
        /// most one new event from the script.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            UpdatePulsate(gameTime);

            // Both timers advance even while dying, but ScriptTimer has no effect then because the
            // script branch is skipped.
            ScriptTimer += gameTime.ElapsedGameTime;
            HitTimer -= gameTime.ElapsedGameTime;

            if (isDying)
            {
                DyingTimer -= gameTime.ElapsedGameTime;
                // A DyingTime of 2 s gives about two seconds of sinking and splatter before Die
                // hands out rewards.
                if (DyingTimer < TimeSpan.Zero)
                {
                    Die();
                }
                else
                {
                    Dying(gameTime);
                }
            }
            else
            {
                // Parts update only while the boss is alive; in the dying branch Dying kills them
                // instead.
                for (int b = 0; b < bossParts.Count; b++)
                {
                    bossParts[b].Update(gameTime);
                }

                // Contact damage is applied on every frame the circles overlap, not once per
                // touch.
                if (BoundingCircle.Intersects(level.player.BoundingCircle))
                {
                    level.player.Hit(damage);
                }

                // Continuous events act every frame while current. One-shot kinds are not in this
                // switch, so they do nothing after their trigger frame.
                if (currentEvent != null)
                {
                    switch (currentEvent.type)
                    {
                        case (BossScriptEventType.MoveDestination):
                            UpdateMove(gameTime);
                            break;
                        case (BossScriptEventType.ChargePlayer):
                            UpdateCharge(gameTime);
                            break;
                        case (BossScriptEventType.ShootManyBullets):
                            UpdateShootMany(gameTime);
                            break;
                        case (BossScriptEventType.Spin):
                            UpdateSpin(gameTime);
                            break;
                        case (BossScriptEventType.SpinShoot):
                            UpdateSpinShoot(gameTime);
                            break;
                    }
                }

                // This runs after the continuous switch, so a newly triggered move or charge takes
                // effect from the next frame. Only the event at scriptIndex is tested, so at most
                // one event triggers per frame.
                if (ScriptTimer.TotalSeconds >= scriptEvents[scriptIndex].startTime)
                {
                    // Becomes current even for one-shot kinds, which ends the previous movement or
                    // spray.
                    currentEvent = scriptEvents[scriptIndex];
                    switch (currentEvent.type)
                    {
                        case (BossScriptEventType.ShootSingleBullet):
                            ShootSingle();
                            break;
                        case (BossScriptEventType.SpawnEnemy):
                            SpawnEnemy();
                            break;
                        case (BossScriptEventType.SwitchColor):
                            SwitchColor();
                            break;
                        case (BossScriptEventType.SpawnBossPartCircle):
                            // The amount is truncated to an int for the part count, so 20f becomes
                            // 20.
                            spawnBossPart(BossPartType.Circle, (int)currentEvent.amount);
                            break;
                        case (BossScriptEventType.SpawnBossPartDart):
                            spawnBossPart(BossPartType.Dart, (int)currentEvent.amount);
                            break;
                        case (BossScriptEventType.SpawnBossPartTether):
                            spawnBossPart(BossPartType.Tether, (int)currentEvent.amount);
                            break;
                        case (BossScriptEventType.SpawnBossPartSwarm):
                            spawnBossPart(BossPartType.Swarm, (int)currentEvent.amount);
                            break;
                    }

                    scriptIndex++;
                    // Wrapping resets both the index and the clock, so the script loops with the
                    // first event's start time measured from this frame.
                    if (scriptIndex >= scriptEvents.Count)
                    {
                        scriptIndex = 0;
                        ScriptTimer = TimeSpan.Zero;
                    }
                }
            }
        }

        /// <summary>
        /// Easing is per frame: each call moves by amount of the remaining distance. With 0.1 and X
        /// = 1000 heading for 800, the next X is 980, then 962. The target is approached but never
        /// reached exactly, and the speed depends on the frame rate.
        /// </summary>
        private void UpdateMove(GameTime gameTime)
        {
            Position.X = MathHelper.Lerp(Position.X, currentEvent.vector.X, currentEvent.amount);
            Position.Y = MathHelper.Lerp(Position.Y, currentEvent.vector.Y, currentEvent.amount);
        }

        private void UpdateCharge(GameTime gameTime)
        {
            // Charging only steers while the boss is inside a box from -200 to 1500 on X and -200
            // to 1000 on Y; once outside, it stays put until another event moves it.
            if (Position.X > -200 && Position.X < 1500
                && Position.Y > -200 && Position.Y < 1000)
            {
                Vector2 temp = level.player.Position - Position;
                // Normalising a zero vector would give NaN, so normalising is skipped when the
                // boss sits exactly on the player, and the move is then zero.
                if (temp.X != 0 || temp.Y != 0)
                    temp.Normalize();
                // Frame-time scaling makes amount a speed: 500 with a 1/60 s frame moves about 8.3
                // units.
                Position += temp * currentEvent.amount * (float)gameTime.ElapsedGameTime.TotalSeconds;
            }
        }

        private void UpdateSpin(GameTime gameTime)
        {
            // Eases rotation 1% of the way toward amount each frame, treating amount as a target
            // angle.
            rotation = MathHelper.Lerp(rotation, currentEvent.amount, 0.01f);
        }

        private void UpdateSpinShoot(GameTime gameTime)
        {
            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
            // amount is an angular speed, so rotation grows by amount times the frame time.
            rotation += currentEvent.amount * elapsed;
            Vector2 temp = new Vector2((float)Math.Cos(rotation), (float)Math.Sin(rotation));

            // Next(100) > 30 passes for 69 of 100 values, so about 69% of frames fire one bullet
            // along the current rotation. Damage is fixed at 10 rather than the boss's damage, and
            // a non-positive amount never fires.
            if (level.game.r.Next(100) > 30 && currentEvent.amount > 0)
            {
                level.SpawnBullet(BulletType.EnemyNormal, 10, Position, temp, false);
            }
        }

        private void UpdateShootMany(GameTime gameTime)
        {
            // Next(100) > 75 passes for 24 of 100 values, about one frame in four; amount only has
            // to be positive.
            if (level.game.r.Next(100) > 75 && currentEvent.amount > 0)
            {
                Vector2 temp;
                // The horizontal part points toward the player's side. The vertical part,
                // Next(-100, 100)/100, lies between -1 and 0.99, and the vector is not normalised
                // here.
                if (level.player.Position.X < Position.X)
                {
                    temp = new Vector2(-1, (level.game.r.Next(-100, 100) / 100f));
                }
                else
                {
                    temp = new Vector2(1, (level.game.r.Next(-100, 100) / 100f));
                }

                level.SpawnBullet(BulletType.EnemyNormal, damage, Position, temp, false);
            }
        }

        private void ShootSingle()
        {
            // Aims from the body centre straight at the player and fires a seeking bullet at
            // double damage.
            Vector2 temp = level.player.Position - Position;
            temp.Normalize();
            level.SpawnBullet(BulletType.EnemySeeking, damage * 2, Position, temp, false);
        }

        private void SpawnEnemy()
        {
            // amount is compared as a float, so 5f spawns 5 enemies. Each appears at the boss's X
            // and a random Y from EnemySpawnMinY up to but not including EnemySpawnMaxY. It takes
            // the boss's current weakness and stats looked up by the boss type's number.
            for (int i = 0; i < currentEvent.amount; i++)
            {
                level.SpawnEnemy(new Enemy(level, new Vector2(Position.X, level.game.r.Next(GameConstants.EnemySpawnMinY, GameConstants.EnemySpawnMaxY)), EnemyType.Normal,
                    weaknessType, Stage.getEnemyHP((int)type), Stage.getEnemyDmg((int)type)));
            }
        }

        private void spawnBossPart(BossPartType type, int amount)
        {
            for (int i = 0; i < amount; i++)
            {
                // The 20-part cap is checked per part, so a request for 10 with 15 live parts adds
                // 5 and drops the rest.
                if (bossParts.Count < 20)
                {
                    // Each part gets a tenth of TotalHP with integer division, so 7500 gives 750,
                    // plus the boss's weakness at spawn time.
                    bossParts.Add(new BossPart(this, Position, bossPartTexture, type, weaknessType, TotalHP / 10));
                }
            }
        }

        public void DespawnBossPart(BossPart bp)
        {
            // Removes by reference; a part not in the list leaves it unchanged.
            bossParts.Remove(bp);
        }

        private void SwitchColor()
        {
            // Next(4) gives 0 to 3, one value per colour, so each of the four weaknesses is
            // equally likely, including the current one.
            int temp = level.game.r.Next(4);
            if (temp == 0) weaknessType = EnemyWeaknessType.Red;
            else if (temp == 1) weaknessType = EnemyWeaknessType.Blue;
            else if (temp == 2) weaknessType = EnemyWeaknessType.Green;
            else weaknessType = EnemyWeaknessType.Yellow;

            // Recomputed so the tint matches the new weakness; parts already spawned keep their
            // own.
            color = ColorHelper.getColor(weaknessType, level.game.r);
        }

        /// <summary>
        /// Clears level.boss, then pays fixed rewards: 5 kills, TotalHP as score, five times the
        /// stage's enemy value as money, and 5 bomb-meter units.
        /// </summary>
        public void Die()
        {
            level.boss = null;
            level.killCount += 5;
            level.Score += TotalHP;
            level.money += Stage.getEnemyValue(level.levelIndex) * 5;
            level.game.thisSaveGameData.stats.FillBombMeter(5);

            // Only a full boss starts level completion; a mini boss just pays out.
            if (!isMiniBoss)
            {
                level.CompleteLevelBegin();
            }
        }

        /// <summary>
        /// Each dying frame kills remaining parts, sinks the body 1% of the way toward Y = 1000 and
        /// sometimes splatters; from Y = 300 the first step reaches 307.
        /// </summary>
        public void Dying(GameTime gameTime)
        {
            //Kill any bosspart
            if (bossParts.Count > 0)
            {
                // Runs every dying frame, so Kill is applied again to any part still in the list.
                for (int i = 0; i < bossParts.Count; i++)
                {
                    bossParts[i].Kill((BulletType)weaknessType);
                }
            }

            //sinking
            Position.Y = MathHelper.Lerp(Position.Y, 1000, 0.01f);

            //Explosion
            if (level.game.r.Next(100) > 90)
            {
                // Next(100) > 90 passes for 9 of 100 values, about 9% of frames. The weakness enum
                // is cast to BulletType by number, so the two enums must keep matching values.
                level.particles.spawnBossSplatter(Position, 10, (BulletType)weaknessType);
            }

        }

        /// <summary>
        /// Bombs always count as the right colour: the body is hit with its own weakness and each
        /// part with that part's weakness.
        /// </summary>
        public void CheckBomb(Bomb b)
        {
            float distance = DrawPrimitives.getDistance(Position, b.Position);
            // The body is tested by centre distance against explodeRadius, ignoring the body's
            // size, while the parts below use circle overlap.
            if (distance <= b.explodeRadius)
            {
                Hit((BulletType)weaknessType, b.dmg);
            }
            // Walks backwards so that a part removed during its Hit does not shift the parts still
            // to be checked.
            for (int i = bossParts.Count - 1; i >= 0; i--)
            {
                distance = DrawPrimitives.getDistance(bossParts[i].position, b.Position);
                if (b.BoundingCircle.Intersects(bossParts[i].BoundingCircle))
                {
                    bossParts[i].Hit((BulletType)bossParts[i].weaknessType, b.dmg);
                }
            }
        }

        /// <summary>
        /// Returns true when the bullet touched the body or any part, whether or not its colour
        /// matched.
        /// </summary>
        public bool CheckBullet(Bullet b)
        {
            // The body is tested first, so a bullet overlapping both body and a part only reaches
            // the body; among parts, only the first overlap found from the end of the list is hit.
            if (b.BoundingCircle.Intersects(BoundingCircle))
            {
                Hit(b.type, b.damage);
                return true;
            }
            else
            {
                for (int i = bossParts.Count - 1; i >= 0; i--)
                {

                    if (b.BoundingCircle.Intersects(bossParts[i].BoundingCircle))
                    {
                        bossParts[i].Hit(b.type, b.damage);
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Damage reaches the body only while it is alive, the shot type's name equals the weakness
        /// name and the cooldown has run out.
        /// </summary>
        public void Hit(BulletType bulletType, int amt)
        {
            if (!isDying)
            {
                // Compared by name, so BulletType and EnemyWeaknessType only need members spelled
                // alike.
                if (bulletType.ToString() == weaknessType.ToString())
                {
                    // The splat plays on every matching hit, including hits blocked by the
                    // cooldown.
                    level.game.gameAudio.playSound("BigSplat");
                    //Hit
                    if (HitTimer <= TimeSpan.Zero)
                    {
                        // Restarting the cooldown caps damage at one hit per 0.1 s; at 60 frames
                        // per second, only about one frame in six can score.
                        HitTimer = TimeSpan.FromSeconds(HitTime);
                        HP -= amt;
                        // Each damaging hit nudges the body 5 units to the right.
                        Position.X += 5;
                        // HP can drop below zero. The first hit that crosses zero starts the dying
                        // phase, and later shots are ignored by the isDying check.
                        if (HP <= 0)
                        {
                            level.game.thisSaveGameData.stats.FillBombMeter(10);
                            level.game.rumble.Rumble_BossKilled(level.game.gameInput.gamePlayerIndex);
                            level.game.gameAudio.playSound("BossSplat");
                            // We have been killed
                            DyingTimer = TimeSpan.FromSeconds(DyingTime);
                            isDying = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draw order is non-swarm parts, then the body, then swarm parts on top, then the health
        /// bar.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            if (isMiniBoss)
            {
                // UpdatePulsate rewrites scale, so this shrink applies to the freshly computed
                // pulse value rather than carrying over between Updates.
                scale *= 0.75f;
            }

            //Draw non-swarm bosspart
            for (int i = 0; i < bossParts.Count; i++)
            {
                if (bossParts[i].type != BossPartType.Swarm)
                {
                    bossParts[i].Draw(gameTime, spriteBatch);
                }
            }

            //Draw boss
            if (HitTimer > TimeSpan.Zero)
            {
                // While the hit cooldown runs, the body is drawn at a random offset of 0 to 9
                // units per axis so it shakes, with a white copy at 110% behind the tinted sprite
                // as a flash outline.
                Vector2 tempPos = new Vector2(Position.X + level.game.r.Next(10), Position.Y + level.game.r.Next(10));
                spriteBatch.Draw(texture, tempPos, null,
                           Color.White, rotation, origin, scale * 1.1f, 0, 0);
                spriteBatch.Draw(texture, tempPos, null,
                           color, rotation, origin, scale, 0, 0);
            }
            else
            {
                spriteBatch.Draw(texture, Position, null,
                           color, rotation, origin, scale, 0, 0);
            }

            //Draw swarm bosspart
            for (int i = 0; i < bossParts.Count; i++)
            {
                if (bossParts[i].type == BossPartType.Swarm)
                {
                    bossParts[i].Draw(gameTime, spriteBatch);
                }
            }

            // The bar is 10 high, sits 50 above the unscaled bounding rectangle's top, is as wide
            // as the texture, and is filled by HP out of TotalHP.
            DrawPrimitives.DrawHealthBar(spriteBatch, level.game.WhitePixel,
            new Rectangle(this.BoundingRectangle.X, this.BoundingRectangle.Y - 50, this.BoundingRectangle.Width, 10), Color.Red, false, true, HP, TotalHP);
        }
    }
}
