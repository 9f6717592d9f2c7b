/*
 * Runs one play session: it owns every live object list, advances them each frame, checks bullets,
 * enemies and powerups against the player, spawns waves on timers, and draws the scene in two
 * passes. Update picks a mode from levelIndex: 98 runs the endless loop with random waves and
 * rising difficulty, 99 runs the credits, and any other value plays the Stage wave list until the
 * kill quota is met and then a boss or the level-end countdown. The public Spawn and Despawn
 * methods are how objects enter and leave the shared lists. Most update loops walk their list
 * backward so that an item removed during its own turn does not cause the next one to be skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

namespace BioShooter
{
    public class Level
    {
        /// <summary>
        /// Supplies the random source r, fonts, textures and save-game stats used below, and
        /// receives the mode changes when a level or the credits end.
        /// </summary>
        public Game1 game;
        /// <summary>
        /// 98 selects endless mode and 99 the credits; any other value is a normal level, and it
        /// also sets the boss type (levelIndex - 1) and the start popup text.
        /// </summary>
        public int levelIndex = 1;
        /// <summary>
        /// Compared against killCountNeeded when boss and last waves come up and when the HUD
        /// progress bar is drawn.
        /// </summary>
        public int killCount;
        /// <summary>
        /// Set once in the constructor from Stage.getEnemyCount over this level's wave list.
        /// </summary>
        public int killCountNeeded;
        public List<Enemy> enemies = new List<Enemy>();
        public List<Bullet> playerBullets = new List<Bullet>();
        public List<Bullet> enemyBullets = new List<Bullet>();
        public List<Powerup> powerups = new List<Powerup>();
        public List<Cell> cells = new List<Cell>();
        public List<Bomb> bombs = new List<Bomb>();
        public List<PopupText> popups = new List<PopupText>();
        /// <summary>
        /// Passed to game.CompleteLevel when the end countdown runs out, and shown with a dollar
        /// sign on the normal-mode HUD.
        /// </summary>
        public int money = 0;
        /// <summary>
        /// Only scales the remaining-infection number shown on the HUD; it does not change the
        /// quota itself.
        /// </summary>
        public int multiplier = 1;
        /// <summary>
        /// Once true, wave timers keep cycling but no new waves spawn; it also picks the
        /// boss-health bar on the normal HUD.
        /// </summary>
        public bool isEndLevel = false;
        /// <summary>
        /// Length in seconds of the countdown started by CompleteLevelBegin.
        /// </summary>
        public float EndLevelTime = 4;
        /// <summary>
        /// Defaults to zero, so the countdown in UpdateNormal stays idle until CompleteLevelBegin
        /// sets it.
        /// </summary>
        public TimeSpan EndLevelTimer;
        /// <summary>
        /// In normal mode this is the index of the next entry in waveList; in endless mode it
        /// counts waves spawned so far.
        /// </summary>
        private int waveCounter = 0;
        public List<WaveData> waveList;
        public float WaveTime = 5;
        /// <summary>
        /// Starts at zero, so the first frame with elapsed time drives it negative and spawns a
        /// wave at once; after that it refills to WaveTime.
        /// </summary>
        public TimeSpan WaveTimer;
        public float FlashTime = 1;
        /// <summary>
        /// Counts down from FlashTime and refills on reaching zero; the HUD turns TotalSeconds /
        /// FlashTime into a 1-to-0 ratio that pulses the flashing bars.
        /// </summary>
        public TimeSpan FlashTimer;

        //particle system
        public GameParticleSystem particles;

        private BGLayer bg;
        public Player player;
        public ScriptPlayer scriptPlayer;
        /// <summary>
        /// Null while no boss is present; the mini-boss and endless paths create one only when it
        /// is null, so at most one boss exists through those paths.
        /// </summary>
        public Boss boss;

        /// <summary>
        /// Index of the next entry in creditWaves to spawn while in credits mode.
        /// </summary>
        private int creditIndex;
        List<string> creditWaves = new List<string>();

        //endless variables
        EndlessWaveDifficulty diff = EndlessWaveDifficulty.Simple;
        /// <summary>
        /// Starts at zero so a cell spawns on the first frame; later intervals are random.
        /// </summary>
        public TimeSpan CellTimer;
        public float CellTime = 5;
        /// <summary>
        /// Estimated time in seconds since waves began: full wave periods already passed plus the
        /// part of the current one used up. Example: waveCounter 3 and WaveTimer 2 s left gives (3
        /// - 1) * 5 + (5 - 2) = 13.
        /// </summary>
        public float LevelSeconds
        {
            get
            {
                return (float)((waveCounter - 1) * WaveTime + (WaveTime - WaveTimer.TotalSeconds));
            }
        }
        public float levelSpeed = 1;
        /// <summary>
        /// Added to only through GetScore and shown only on the endless HUD.
        /// </summary>
        public long Score = 0;
        /// <summary>
        /// Sets up the background, the player at (100, 300), the wave list, kill quota, multiplier,
        /// particles, script player and credit list; the start popup is shown here only for level 1
        /// and endless mode.
        /// </summary>
        public Level(Game1 game, int levelIndex)
        {
            this.game = game;

            this.levelIndex = levelIndex;
            this.bg = new BGLayer(this);

            player = new Player(this, new Vector2(100, 300));

            waveList = Stage.GetLevelData(levelIndex);

            killCountNeeded = Stage.getEnemyCount(levelIndex, waveList);

            killCount = 0;
            multiplier = Stage.getKillCountMultiplier(levelIndex, killCountNeeded);

            particles = new GameParticleSystem(this);

            scriptPlayer = new ScriptPlayer(this);

            creditWaves = Credits.getCreditList();

            if (levelIndex == 1 || levelIndex == 98)
            {
                DisplayLevelStart();
            }
                
        }

        /// <summary>
        /// Starts the end of a normal level: it stops wave spawning, marks the player, starts the
        /// EndLevelTime countdown and shows a popup. UpdateNormal finishes the transition when the
        /// countdown crosses zero.
        /// </summary>
        public void CompleteLevelBegin()
        {
            isEndLevel = true;
            player.isLevelComplete = true;
            EndLevelTimer = TimeSpan.FromSeconds(EndLevelTime);
            DisplayPopup("Infection Clear!");
        }

        /// <summary>
        /// Endless mode shows the current difficulty, and every other level shows the patient
        /// number.
        /// </summary>
        public void DisplayLevelStart()
        {
            if (levelIndex == 98)
            {
                DisplayPopup("Wave Difficulty: " + diff.ToString());
            }
            else
            {
                DisplayPopup("Patient " + levelIndex + " Prepped!      Go!");
            }
        }

        /// <summary>
        /// Popups always start at (1280, 300).
        /// </summary>
        public void DisplayPopup(string text)
        {
            SpawnPopupText(new Vector2(1280, 300), text);
        }

        /// <summary>
        /// The flash timer and popups update in every mode before the mode branch, so popups also
        /// move during the credits and endless modes.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            // Wraps the flash cycle: with FlashTime 1, a timer at 0.01 s that loses 0.016 s
            // refills to 1.0 s instead of going negative.
            FlashTimer -= gameTime.ElapsedGameTime;
            if (FlashTimer <= TimeSpan.Zero)
                FlashTimer = TimeSpan.FromSeconds(FlashTime);

            UpdatePopups(gameTime);

            if (levelIndex == 98)
            {
                UpdateEndless(gameTime);
                return;
            }
            if (levelIndex == 99)
            {
                UpdateCredits(gameTime);
                return;
            }
            UpdateNormal(gameTime);
        }

        /// <summary>
        /// Runs the same per-frame order as UpdateNormal without the level-end countdown: timers
        /// and spawns first, then background and player, then the object lists, boss, bombs,
        /// scripts and particles.
        /// </summary>
        public void UpdateEndless(GameTime gameTime)
        {
            WaveTimer -= gameTime.ElapsedGameTime;
            if (WaveTimer < TimeSpan.Zero)
            {
                WaveTimer = TimeSpan.FromSeconds(WaveTime);

                if (!isEndLevel)
                    SpawnEndlessWave();
            }

            CellTimer -= gameTime.ElapsedGameTime;
            if (CellTimer < TimeSpan.Zero)
            {
                // NextDouble is in [0, 1), so with CellTime 5 the next cell comes after at least 5
                // and less than 10 seconds.
                CellTimer = TimeSpan.FromSeconds(game.r.NextDouble() * CellTime + CellTime);
                SpawnRandomCell();
            }

            bg.Update(gameTime);
            player.Update(gameTime);

            UpdateBullets(gameTime);
            UpdateEnemies(gameTime);
            UpdatePowerups(gameTime);
            UpdateCells(gameTime);
            UpdateBoss(gameTime);
            UpdateBombs(gameTime);
            UpdateScripts(gameTime);

            particles.Update(gameTime);
        }

        /// <summary>
        /// Multiplies each award by the integer value of the current endless difficulty, so the
        /// same kill is worth more once the difficulty has risen.
        /// </summary>
        public void GetScore(long score)
        {
            this.Score += (int)diff * score;
        }

        /// <summary>
        /// Runs the level-end countdown first, then the wave and cell timers, then updates all
        /// objects in the same order as the other modes.
        /// </summary>
        public void UpdateNormal(GameTime gameTime)
        {
            // The countdown runs only while positive; the frame that takes it below zero sends the
            // game to the menu, pays out money and opens the upgrade screen, and later frames see
            // a non-positive timer and skip this block.
            if (EndLevelTimer > TimeSpan.Zero)
            {
                EndLevelTimer -= gameTime.ElapsedGameTime;
                if (EndLevelTimer < TimeSpan.Zero)
                {
                    game.gameState = GameState.Menu;
                    game.CompleteLevel(money);
                    game.screenManager.AddScreen(new UpgradeScreen(game, true));
                }
            }

            WaveTimer -= gameTime.ElapsedGameTime;
            // A wave is due; the timer refills even after the level has ended, but isEndLevel then
            // blocks the spawn.
            if (WaveTimer < TimeSpan.Zero)
            {
                WaveTimer = TimeSpan.FromSeconds(WaveTime);

                if (!isEndLevel)
                    SpawnWave();
            }

            CellTimer -= gameTime.ElapsedGameTime;
            if (CellTimer < TimeSpan.Zero)
            {
                CellTimer = TimeSpan.FromSeconds(game.r.NextDouble() * CellTime + CellTime);
                SpawnRandomCell();
            }

            bg.Update(gameTime);
            player.Update(gameTime);

            UpdateBullets(gameTime);
            UpdateEnemies(gameTime);
            UpdatePowerups(gameTime);
            UpdateCells(gameTime);
            UpdateBoss(gameTime);
            UpdateBombs(gameTime);
            UpdateScripts(gameTime);

            particles.Update(gameTime);
        }

        /// <summary>
        /// No timers drive the credits: whenever the enemy list is empty the next credit line
        /// spawns as a word-shaped wave and also shows as a popup, and once every line has been
        /// used game.EndCredits is called.
        /// </summary>
        private void UpdateCredits(GameTime gameTime)
        {
            if (enemies.Count <= 0)
            {
                if (creditIndex < creditWaves.Count)
                {
                    SpawnWord(creditWaves[creditIndex]);
                    DisplayPopup(creditWaves[creditIndex]);
                    creditIndex++;
                }
                else
                {
                    //game is over
                    game.EndCredits();
                }
                
            }

            bg.Update(gameTime);
            player.Update(gameTime);

            UpdateBullets(gameTime);
            UpdateEnemies(gameTime);
            UpdatePowerups(gameTime);
            UpdateCells(gameTime);
            UpdateBoss(gameTime);
            UpdateBombs(gameTime);
            UpdateScripts(gameTime);

            particles.Update(gameTime);
        }

        /// <summary>
        /// Walks popups forward, unlike the other lists.
        /// </summary>
        private void UpdatePopups(GameTime gameTime)
        {
            for (int i = 0; i < popups.Count; i++)
            {
                popups[i].Update(gameTime);
            }
        }

        private void UpdateScripts(GameTime gameTime)
        {
            if(scriptPlayer != null)
                scriptPlayer.Update(gameTime);
        }

        private void UpdateBoss(GameTime gameTime)
        {
            if (boss != null)
                boss.Update(gameTime);
        }

        private void UpdateBombs(GameTime gameTime)
        {
            // Backward so that a bomb removing itself during Update does not shift the next bomb
            // into a skipped slot.
            for (int i = bombs.Count - 1; i >= 0; i--)
            {
                bombs[i].Update(gameTime);
            }
        }

        /// <summary>
        /// Each player bullet moves first and is then tested against enemies newest-first; the
        /// first overlapping enemy takes the damage and the bullet is removed. Only a bullet that
        /// hit no enemy is offered to the boss, and CheckBullet returning true removes it too.
        /// </summary>
        private void UpdateBullets(GameTime gameTime)
        {
            for (int i = playerBullets.Count - 1; i >= 0; i--)
            {
                Bullet bul = playerBullets[i];
                bul.Update(gameTime);

                //Collision 
                //check enemies...
                bool spent = false;
                for (int k = enemies.Count - 1; k >= 0; k--)
                {
                    // The first overlapping enemy takes the bullet, and it is gone.
                    if (enemies[k].BoundingCircle.Intersects(bul.BoundingCircle))
                    {
                        enemies[k].Hit(bul.type, bul.damage, false);
                        playerBullets.Remove(bul);
                        spent = true;
                        break;
                    }
                }
                //check boss
                if (boss != null && !spent)
                {
                    // A bullet already spent on an enemy does not reach the boss.
                    if (boss.CheckBullet(bul))
                    {
                        playerBullets.Remove(bul);
                    }
                }

            }
            //Enemy bullets...
            for (int i = enemyBullets.Count - 1; i >= 0; i--)
            {
                Bullet bul = enemyBullets[i];
                bul.Update(gameTime);

                //Collisions with player
                if (player.BoundingCircle.Intersects(bul.BoundingCircle) && !player.isDead)
                {
                    player.Hit(bul.damage);
                    DespawnBullet(bul, false);
                    continue;
                }
            }
        }



        /// <summary>
        /// An enemy touching a living player deals its dmg and is removed, but only when the
        /// player's HitTimer is not positive; while that timer runs, the enemy stays and can pass
        /// through the player.
        /// </summary>
        private void UpdateEnemies(GameTime gameTime)
        {
            for (int i = enemies.Count - 1; i >= 0; i--)
            {
                Enemy en = enemies[i];
                en.Update(gameTime);
                //Player bullets collision at the bullet update
                //Player collisions...
                if (en.BoundingCircle.Intersects(player.BoundingCircle) && !player.isDead)
                {
                    if(player.HitTimer <= TimeSpan.Zero)
                    {
                        player.Hit(en.dmg);
                        DespawnEnemy(en);
                        continue;
                    }
                    
                }
            }
        }

        /// <summary>
        /// Pickups test rectangles, not the circles used for bullets and enemies; a touched powerup
        /// is applied to the player and removed in the same frame.
        /// </summary>
        private void UpdatePowerups(GameTime gameTime)
        {
            for (int i = powerups.Count - 1; i >= 0; i--)
            {
                Powerup po = powerups[i];
                po.Update(gameTime);

                if (po.BoundingRectangle.Intersects(player.BoundingRectangle))
                {
                    player.GetPowerup(po.type);
                    DespawnPowerup(po);
                    continue;
                }
            }
        }

        private void UpdateCells(GameTime gameTime)
        {
            for (int i = cells.Count - 1; i >= 0; i--)
            {
                cells[i].Update(gameTime);
            }
        }

        /// <summary>
        /// Adds every enemy EnemyWave builds for the given word in one call.
        /// </summary>
        private void SpawnWord(string word)
        {
            enemies.AddRange(EnemyWave.SpawnWordWave(this, word));
        }

        /// <summary>
        /// The wave is chosen at the current difficulty before the counter rises, so the tenth wave
        /// still uses the old level and the eleventh uses the new one. The popup shows only when
        /// the difficulty really went up, not once it is held at Insane.
        /// </summary>
        private void SpawnEndlessWave()
        {
            WaveData wave = WaveData.GetRandomWaveData(diff, game.r);
            waveCounter++;
            if (waveCounter % 10 == 0)
            {
                this.diff++;
                if (diff > EndlessWaveDifficulty.Insane)
                    diff = EndlessWaveDifficulty.Insane;
                else
                    DisplayPopup("Wave Difficulty: " + diff.ToString());
            }
            // A boss or mini-boss wave that comes up while a boss is alive spawns nothing at all,
            // and the wave is not retried.
            if (wave.waveType == EnemyWaveType.Boss || wave.waveType == EnemyWaveType.MiniBoss)
            {
                if (boss == null)
                {
                    boss = new Boss(this, new Vector2(1300, 300), (BossType)wave.num, EnemyWave.getWeaknessType(wave.waveWeaknessType, game.r), true);
                }
            }
            else
            {
                enemies.AddRange(EnemyWave.SpawnEnemyWave(this, wave));

            }
        }

        /// <summary>
        /// Plays waveList in order and wraps to the start until the kill quota is met. Example: six
        /// waves with 40 kills needed and 30 made when wave six spawns, so waveCounter returns to 0
        /// and the list plays again.
        /// </summary>
        private void SpawnWave()
        {
            WaveData wave = waveList[waveCounter];
            // A Boss entry is skipped until the quota is met; then the level-boss spawns and
            // isEndLevel stops all further waves, so waveCounter is never advanced past it.
            if (wave.waveType == EnemyWaveType.Boss)
            {
                if (killCount >= killCountNeeded)
                {
                    isEndLevel = true;
                    boss = new Boss(this, new Vector2(1300, 300), (BossType)(this.levelIndex - 1), EnemyWave.getWeaknessType(wave.waveWeaknessType, game.r), false);
                }
                else
                {
                    waveCounter++;
                    if (waveCounter >= waveList.Count)
                        waveCounter = 0;
                }
                

            }
            else if (wave.waveType == EnemyWaveType.MiniBoss)
            {
                if (boss == null)
                {
                    boss = new Boss(this, new Vector2(1300, 300), (BossType)wave.num, EnemyWave.getWeaknessType(wave.waveWeaknessType, game.r), true);
                }
                waveCounter++;
                if (waveCounter >= waveList.Count)
                    waveCounter = 0;
            }
            else
            {
                enemies.AddRange(EnemyWave.SpawnEnemyWave(this, wave));
                waveCounter++;
                // After the last entry, a met quota starts the level end; isEndLevel then stops
                // the next call, which would otherwise index one past the end of waveList.
                if (waveCounter >= waveList.Count)
                {
                    if (killCount >= killCountNeeded)
                    {
                        CompleteLevelBegin();
                    }
                    else
                    {
                        waveCounter = 0;
                    }
                }
            }
        }

        public void SpawnEnemy(Enemy e)
        {
            enemies.Add(e);
        }

        public void DespawnEnemy(Enemy e)
        {
            enemies.Remove(e);
        }

        /// <summary>
        /// The fifth Bullet argument depends on the owner and type: 1000 for player bullets, 200
        /// for EnemyNormal and 400 for every other enemy type. The bullet goes into playerBullets
        /// or enemyBullets by isPlayers.
        /// </summary>
        public void SpawnBullet(BulletType type, int dmg, Vector2 position, Vector2 direction, bool isPlayers)
        {

            if (isPlayers)
            {
                //player
                playerBullets.Add(new Bullet(this, position, direction, dmg, 1000, type, isPlayers));
            }
            else
            {
                //enemey 
                if (type == BulletType.EnemyNormal)
                {
                    enemyBullets.Add(new Bullet(this, position, direction, dmg, 200, type, isPlayers));
                }
                else
                {
                    enemyBullets.Add(new Bullet(this, position, direction, dmg, 400, type, isPlayers));
                }
                
            }
        }

        /// <summary>
        /// The caller must pass the same owner flag the bullet was spawned with; with the wrong
        /// flag Remove finds nothing in the other list and the bullet stays.
        /// </summary>
        public void DespawnBullet(Bullet b, bool isPlayers)
        {
            if (isPlayers)
            {
                playerBullets.Remove(b);
            }
            else
            {
                enemyBullets.Remove(b);
            }
        }

        /// <summary>
        /// Picks red or white with equal odds; both enter at EnemySpawnMinX at a height in
        /// [EnemySpawnMinY, EnemySpawnMaxY), since Random.Next excludes its upper bound, moving
        /// left with a vertical speed in [-NormalEnemySpeed, NormalEnemySpeed).
        /// </summary>
        public void SpawnRandomCell()
        {
            if (game.r.Next(2) == 0)
            {
                //red cell
                Vector2 pos = new Vector2(GameConstants.EnemySpawnMinX, game.r.Next(GameConstants.EnemySpawnMinY, GameConstants.EnemySpawnMaxY));
                Vector2 vel = new Vector2(-GameConstants.NormalEnemySpeed, game.r.Next(-GameConstants.NormalEnemySpeed, GameConstants.NormalEnemySpeed));
                SpawnCell(CellType.Red, pos, vel);
            }
            else
            {
                //white cell
                Vector2 pos = new Vector2(GameConstants.EnemySpawnMinX, game.r.Next(GameConstants.EnemySpawnMinY, GameConstants.EnemySpawnMaxY));
                Vector2 vel = new Vector2(-GameConstants.NormalEnemySpeed, game.r.Next(-GameConstants.NormalEnemySpeed, GameConstants.NormalEnemySpeed));
                SpawnCell(CellType.White, pos, vel);
            }
        }

        public void SpawnCell(CellType type, Vector2 position, Vector2 direction)
        {
            // Every cell is built with the constant 2 as its fourth argument.
            cells.Add(new Cell(this, position, direction, 2, type));
        }

        public void DespawnCell(Cell c)
        {
            cells.Remove(c);
        }

        public void SpawnPowerup(PowerupType type, Vector2 position, Vector2 direction)
        {
            // Every powerup is built with the constant 8 as its fourth argument.
            powerups.Add(new Powerup(this, position, direction, 8, type));
        }

        public void DespawnPowerup(Powerup p)
        {
            powerups.Remove(p);
        }

        public void SpawnBomb(Vector2 position, Vector2 velocity, float radius, int dmg, Texture2D tex)
        {

            bombs.Add(new Bomb(this, position, velocity, radius, dmg, tex));

        }

        public void DespawnBomb(Bomb b)
        {
            bombs.Remove(b);
        }

        public void SpawnPopupText(Vector2 position, string text)
        {
            popups.Add(new PopupText(this, position, text));
        }

        public void DespawnPopupText(PopupText p)
        {
            popups.Remove(p);
        }

        /// <summary>
        /// Draw order sets the layering: background at the back, then bullets, enemies, cells,
        /// bombs, boss and player, with popups and particles on top, all inside one Begin/End pair.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            spriteBatch.Begin();

            bg.Draw(gameTime, spriteBatch);
            foreach (var bul in playerBullets)
                bul.Draw(gameTime, spriteBatch);
            foreach (var bul in enemyBullets)
                bul.Draw(gameTime, spriteBatch);
            foreach (var en in enemies)
                en.Draw(gameTime, spriteBatch);
            foreach (var ce in cells)
                ce.Draw(gameTime, spriteBatch);
            foreach (var b in bombs)
                b.Draw(gameTime, spriteBatch);
            if (boss != null)
                boss.Draw(gameTime, spriteBatch);
            player.Draw(gameTime, spriteBatch);

            foreach (var p in popups)
                p.Draw(gameTime, spriteBatch);

            particles.Draw(spriteBatch, gameTime);
            spriteBatch.End();
        }

        /// <summary>
        /// A second pass for powerups, the HUD (left out in credits mode) and the script player's
        /// overlay, drawn in their own Begin/End pair.
        /// </summary>
        public void DrawNoBloom(GameTime gameTime, SpriteBatch spriteBatch)
        {
            spriteBatch.Begin();

            foreach (var po in powerups)
                po.Draw(gameTime, spriteBatch);
            
            if (levelIndex != 99)
            {
                DrawHUD(gameTime, spriteBatch);
            }

            if (scriptPlayer != null)
                scriptPlayer.Draw(gameTime, spriteBatch);
            spriteBatch.End();
        }

        /// <summary>
        /// Each bar takes its colour from ColorHelper.getColorLerp given a fill ratio, and its fill
        /// from a current/total pair. Hull, shield and bomb values come from the save-game stats,
        /// and the right-hand bar shows boss health, kill progress or a flashing full bar depending
        /// on mode and state.
        /// </summary>
        private void DrawHUD(GameTime gameTime, SpriteBatch spriteBatch)
        {
            //HUD - hp meter and lives and money

            Rectangle r = new Rectangle(0 + 64, 40, 280, 35);
            Color red = new Color(255, 0, 0, 100);
            Color green = new Color(0, 255, 0, 100);
            Color yellow = new Color(255, 230, 0, 100);
            Color darkYellow = new Color(200, 200, 0, 100);
            Color darkGreen = new Color(0, 200, 0, 100);
            Color cyan = new Color(0, 255, 255, 100);
            Color blue = new Color(0, 0, 255, 100);
            Color gray = new Color(140, 140, 140, 100);
            Color white = new Color(255, 255, 255, 100);


            List<Color> hpList = new List<Color>();
            hpList.Add(red);
            hpList.Add(red);
            hpList.Add(green);
            // Both operands are cast to float so the ratio is not cut to 0 by integer division; 50
            // of 100 hull gives 0.5.
            Color bar = ColorHelper.getColorLerp(hpList, (float)game.thisSaveGameData.stats.HP / (float)game.thisSaveGameData.stats.TotalHP);
            DrawPrimitives.DrawHealthBar(spriteBatch, game.WhitePixel, r, bar, true, false, game.thisSaveGameData.stats.HP, game.thisSaveGameData.stats.TotalHP);
            string strHP = "Hull: " + game.thisSaveGameData.stats.HP + " / " + game.thisSaveGameData.stats.TotalHP;

            DrawPrimitives.DrawShadowedString(spriteBatch, game.medFont, strHP, new Vector2(100, 40), Color.White, Color.Black, new Vector2(0, 0), 1);

            // The shield bar and its text appear only while HPBuff is set.
            if (game.thisSaveGameData.stats.HPBuff)
            {
                //shield bar
                List<Color> hpShieldList = new List<Color>();
                hpShieldList.Add(red);
                hpShieldList.Add(red);
                hpShieldList.Add(green);
                Color shieldbar = ColorHelper.getColorLerp(hpShieldList, (float)game.thisSaveGameData.stats.BuffHP / (float)game.thisSaveGameData.stats.BuffTotalHP);
                Rectangle r2 = new Rectangle(0 + 365, 40, 250, 35);
                DrawPrimitives.DrawHealthBar(spriteBatch, game.WhitePixel, r2, shieldbar, true, false, game.thisSaveGameData.stats.BuffHP, game.thisSaveGameData.stats.BuffTotalHP);
                string strShieldHP = "Shield: " + game.thisSaveGameData.stats.BuffHP + " / " + game.thisSaveGameData.stats.BuffTotalHP;
                DrawPrimitives.DrawShadowedString(spriteBatch, game.medFont, strShieldHP, new Vector2(375, 40), Color.White, Color.Black, new Vector2(0, 0), 1);
            }

            if (game.thisSaveGameData.stats.Bomb)
            {
                //bomb time
                Rectangle r3 = new Rectangle(0 + 660, 40, 250, 35);
                List<Color> bomblist = new List<Color>();
                bomblist.Add(cyan);
                bomblist.Add(blue);
                Color bombbar = ColorHelper.getColorLerp(bomblist, (float)game.thisSaveGameData.stats.availBombDamage / (float)game.thisSaveGameData.stats.BombDmg);
                DrawPrimitives.DrawHealthBar(spriteBatch, game.WhitePixel, r3, bombbar, true, false, game.thisSaveGameData.stats.availBombDamage, game.thisSaveGameData.stats.BombDmg);
                // If the current charge is below what is available, a gray-to-white bar for the
                // current charge is drawn over the available bar. If it has reached the available
                // amount and is above zero, a full bar flashes with the flash cycle instead.
                if (game.thisSaveGameData.stats.curBombDamage < game.thisSaveGameData.stats.availBombDamage)
                {
                    //use this display
                    List<Color> curbomblist = new List<Color>();
                    curbomblist.Add(gray);
                    curbomblist.Add(white);
                    Color curbar = ColorHelper.getColorLerp(curbomblist, (float)game.thisSaveGameData.stats.curBombDamage / (float)game.thisSaveGameData.stats.BombDmg);
                    DrawPrimitives.DrawHealthBar(spriteBatch, game.WhitePixel, r3, curbar, true, false, game.thisSaveGameData.stats.curBombDamage, game.thisSaveGameData.stats.BombDmg);
                }
                else if (game.thisSaveGameData.stats.curBombDamage > 0)
                {
                    //flash!
                    List<Color> curbomblist = new List<Color>();
                    curbomblist.Add(gray);
                    curbomblist.Add(white);
                    Color curbar = ColorHelper.getColorLerp(curbomblist, (float)FlashTimer.TotalSeconds / FlashTime);
                    DrawPrimitives.DrawHealthBar(spriteBatch, game.WhitePixel, r3, curbar, true, false, 100, 100);
                }
                string strBombHP = "Charge: " + game.thisSaveGameData.stats.curBombDamage + " / " + game.thisSaveGameData.stats.availBombDamage;
                DrawPrimitives.DrawShadowedString(spriteBatch, game.medFont, strBombHP, new Vector2(670f, 40f), Color.White, Color.Black, new Vector2(0, 0), 1);
            }

            Vector2 position = new Vector2(150, 90);
            // One claw icon per life at half scale, 75 pixels apart from x = 150; with zero lives
            // none are drawn.
            for (int i = 0; i < game.thisSaveGameData.stats.Lives; i++)
            {
                spriteBatch.Draw(player.botClawTexture, position, null, Color.White, 0, new Vector2(0, 0), .5f, SpriteEffects.None, 1);
                position.X += 75;
            }

            Rectangle r1 = new Rectangle(935, 40, 280, 35);

            // Clamped so kills made past the quota do not show a negative count.
            int progress = killCountNeeded - killCount;
            if (progress < 0)
                progress = 0;

            // In endless mode the bar shows boss health when a boss is present and a plain full
            // yellow meter otherwise, with the score in place of the patient number and money.
            if (levelIndex == 98)
            {
                //endless - show the boss health and score
                if (boss != null)
                {
                    List<Color> killlist = new List<Color>();
                    killlist.Add(red);
                    killlist.Add(white);
                    Color killbar = ColorHelper.getColorLerp(killlist, (float)FlashTimer.TotalSeconds / FlashTime);
                    DrawPrimitives.DrawHealthBar(spriteBatch, game.WhitePixel, r1, killbar, true, false, boss.HP, boss.TotalHP);
                }
                else
                {
                    //provide a blank meter to show when boss isnt here
                    DrawPrimitives.DrawHealthBar(spriteBatch, game.WhitePixel, r1, yellow, true, false, 100, 100);
                }

                string strKillsLeft = "Endless Infection";
                DrawPrimitives.DrawShadowedString(spriteBatch, game.medFont, strKillsLeft, new Vector2(950, 40), Color.White, Color.Black, new Vector2(0, 0), 1);
                spriteBatch.DrawString(game.bigFont, "Score: " + Score.ToString(), new Vector2(550, 90), Color.White);
            }
            else
            {
                //normal stuff - infections left, patient, and money
                if (killCount < killCountNeeded)
                {
                    //regular progress bar
                    List<Color> killlist = new List<Color>();
                    killlist.Add(darkGreen);
                    killlist.Add(darkYellow);
                    killlist.Add(yellow);
                    Color killbar = ColorHelper.getColorLerp(killlist, (float)(killCountNeeded - killCount) / (float)killCountNeeded);
                    DrawPrimitives.DrawHealthBar(spriteBatch, game.WhitePixel, r1, killbar, true, false, killCountNeeded - killCount, killCountNeeded);
                }
                else
                {
                    //flashy
                    List<Color> killlist = new List<Color>();
                    killlist.Add(red);
                    killlist.Add(white);
                    Color killbar = ColorHelper.getColorLerp(killlist, (float)FlashTimer.TotalSeconds / FlashTime);
                    // After the level has ended the flashing bar tracks boss health, and nothing
                    // is drawn once no boss exists; before that, a met quota shows a full flashing
                    // bar.
                    if (isEndLevel)
                    {
                        if (boss != null)
                        {
                            DrawPrimitives.DrawHealthBar(spriteBatch, game.WhitePixel, r1, killbar, true, false, boss.HP, boss.TotalHP);
                        }
                    }
                    else
                    {
                        DrawPrimitives.DrawHealthBar(spriteBatch, game.WhitePixel, r1, killbar, true, false, 100, 100);
                    }

                }

                // The number shown is remaining kills times multiplier, for example 6 remaining at
                // multiplier 5 reads 30.
                string strKillsLeft = "Infection: " + (progress * multiplier);
                DrawPrimitives.DrawShadowedString(spriteBatch, game.medFont, strKillsLeft, new Vector2(950, 40), Color.White, Color.Black, new Vector2(0, 0), 1);
                string strPatient = "Patient " + levelIndex;

                DrawPrimitives.DrawShadowedString(spriteBatch, game.bigFont, strPatient, new Vector2(400, 90), Color.White, Color.Black, new Vector2(0, 0), 1);
                spriteBatch.DrawString(game.bigFont, "$" + money.ToString(), new Vector2(700, 90), Color.White);

            }

            // Drawn last, so the bar texture lies over the meters and text drawn above.
            spriteBatch.Draw(game.HUDBar, new Vector2(0, 25), Color.White);
        }
    }

    /// <summary>
    /// Carries the PlayerIndex passed at construction to event handlers; the value cannot be
    /// changed afterward.
    /// </summary>
    class PlayerIndexEventArgs : EventArgs
    {
        private PlayerIndex playerIndex;
        public PlayerIndexEventArgs(PlayerIndex playerIndex)
        {
            this.playerIndex = playerIndex;
        }

        public PlayerIndex PlayerIndex
        {
            get { return playerIndex; }
        }
    }
}
