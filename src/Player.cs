/*
 * Drives the player's bot in a side-scrolling shooter. Each frame Update reads input into an
 * acceleration, moves the bot inside fixed bounds, fires colored bullet patterns through the
 * Level, and circles buff indicators around the bot. Lives, HP and buffs live in the shared
 * save-game stats reached through level.game, so Hit, GetPowerup and the firing methods all read
 * and write that one object. Damage flows from Hit to Dying, which either spends a life or starts
 * a death countdown; Update runs that countdown down until OnKilled ends the level. FireTimer and
 * HitTimer count down every frame and gate firing and further hits, and Draw uses the positions
 * and timers that Update last set.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System;
namespace BioShooter {
  public class Player
  {
    /// <summary>
    /// Every game service used here (audio, particles, input, stats, random numbers, content) is
    /// reached through this Level, so a Player can only be built once the level and its game exist.
    /// </summary>
    public Level level;
    //This is used for animating when we are hit
    public float HitTime = 1f;
    /// <summary>
    /// isDying covers the death countdown after the last life is lost; isDead is set only when that
    /// countdown ends, after which Update changes nothing but the timers.
    /// </summary>
    public bool isDying = false;
    public bool isDead = false;
    /// <summary>
    /// Length in seconds of the death countdown; Dying loads DyingTimer from it.
    /// </summary>
    public float DyingTime = 2f;
    /// <summary>
    /// Acceleration is rebuilt from input each frame, Velocity integrates it and is then damped by
    /// the maneuverability stat, and Position is the sprite centre because drawing uses origin.
    /// </summary>
    public Vector2 Position, Velocity, Acceleration;
    public Texture2D botTexture;
    public Texture2D botClawTexture;
    public Vector2 origin;

    /// <summary>
    /// Screen positions of the orbiting buff indicators, recomputed by UpdateBuffIndicators and
    /// read by DrawBuffs.
    /// </summary>
    public Vector2 superPillBuffPos;
    public Vector2 dmgPillBuffPos;
    public Vector2 rofPillBuffPos;
    public Vector2 HPBuffPos;
    public Vector2 WhiteBloodBuffPos;
    public Vector2 colorBuffPos;

    /// <summary>
    /// Starting orbit angles in radians, an eighth of a turn apart, so the six indicators begin
    /// spread around the bot instead of stacked.
    /// </summary>
    public float superpillBuffRotation = (float)(3 * Math.PI / 2);
    public float dmgpillBuffRotation = (float)(Math.PI / 4);
    public float rofPillBuffRotation = (float)(Math.PI / 2);
    public float HPBuffRotation = (float)(3 * Math.PI / 4);
    public float whiteBloodBuffRotation = (float)(Math.PI);
    public float colorBuffRotation = (float)(5 * Math.PI / 4);

    /// <summary>
    /// All three start at zero, so the first shot can fire at once; Update subtracts elapsed time
    /// every frame and lets them go negative, which is why every check compares against zero with
    /// less-than or greater-than.
    /// </summary>
    public TimeSpan FireTimer, HitTimer, DyingTimer;
    public Claw claw;
    public Rectangle BoundingRectangle {
      get {
        // Box of the clawed sprite's size, placed with the clawless sprite's centre origin, so its
        // top-left corner sits origin pixels up and left of Position.
        return new Rectangle((int)(Position.X - origin.X), (int)(Position.Y - origin.Y), botClawTexture.Width, botClawTexture.Height);
      }
    }
    public Circle BoundingCircle {
      get {
        // Radius is a quarter of the sprite width using integer division, so a 100 pixel wide
        // texture gives a radius of 25.
        return new Circle(Position, botTexture.Width / 4);
      }
    }
    public bool isLevelComplete = false;

    /// <summary>
    /// Buffs are reset first so a new bot starts with none active; textures must be loaded before
    /// BoundingRectangle, BoundingCircle or Draw are used, since they read texture sizes and
    /// origin.
    /// </summary>
    public Player(Level level, Vector2 position) {
      this.level = level;
      Position = position;
      level.game.thisSaveGameData.stats.ResetBuffs();
      claw = new Claw(level);
      LoadContent();
    }

    private void LoadContent() {
      botTexture = level.game.Content.Load<Texture2D>("Sprites/BotNoClaw");
      botClawTexture = level.game.Content.Load<Texture2D>("Sprites/BotClaw");
      // Both sprites are drawn around this centre of the clawless sprite, so Position marks the
      // bot's middle.
      origin = new Vector2(botTexture.Width / 2, botTexture.Height / 2);
    }

    /// <summary>
    /// Ignored once the level is complete, during or after death, or while HitTimer still runs, so
    /// each accepted hit is followed by HitTime seconds in which further hits do nothing.
    /// </summary>
    public void Hit(int dmg) {
      if (!isLevelComplete && !isDying && !isDead && HitTimer <= TimeSpan.Zero) {
        level.game.gameAudio.playSound("Hit");
        level.game.bloom.settings.PlayerHit();
        level.game.rumble.Rumble_Hit(level.game.gameInput.gamePlayerIndex);
        // Restarting this timer also drives the red flash in getColor and the shake in
        // GetPosition.
        HitTimer = TimeSpan.FromSeconds(HitTime);
        // An active HP buff takes the whole hit; damage beyond its remaining BuffHP is not passed
        // to HP, so BuffHP 5 and dmg 8 end the buff at -3 with HP unchanged.
        if (level.game.thisSaveGameData.stats.HPBuff) {
          level.game.thisSaveGameData.stats.BuffHP -= dmg;
          if (level.game.thisSaveGameData.stats.BuffHP <= 0) {
            level.game.thisSaveGameData.stats.HPBuff = false;
            level.game.thisSaveGameData.stats.HPBuffTimer = TimeSpan.Zero;
          }
        } else {
          level.game.thisSaveGameData.stats.HP -= dmg;
          if (level.game.thisSaveGameData.stats.HP <= 0) {
            // Clamped so overkill does not leave negative HP in the stats.
            level.game.thisSaveGameData.stats.HP = 0;
            Dying();
          }
        }
      }
    }

    /// <summary>
    /// Runs once per fatal hit and resets the claw in both outcomes.
    /// </summary>
    private void Dying() {
      level.game.gameAudio.playSound("Die");
      level.game.rumble.Rumble_Killed(level.game.gameInput.gamePlayerIndex);
      claw.Reset();
      // With one life or fewer there is nothing to spend, so the countdown starts and isDying
      // stops hits, input and movement; otherwise a life is spent and HP refilled to TotalHP at
      // once, and play goes on without a countdown.
      if (level.game.thisSaveGameData.stats.Lives <= 1) {
        level.DisplayPopup("Game Over!");
        isDying = true;
        DyingTimer = TimeSpan.FromSeconds(DyingTime);
      } else {
        level.particles.spawnBomb(Position, 10);
        level.game.thisSaveGameData.stats.Lives--;
        level.game.thisSaveGameData.stats.HP = level.game.thisSaveGameData.stats.TotalHP;
      }
    }

    /// <summary>
    /// Reached only from Update once DyingTimer drops below zero; setting isDead before EndLevel
    /// makes later Updates do nothing.
    /// </summary>
    private void OnKilled() {
      isDead = true;
      level.game.EndLevel();
    }

    /// <summary>
    /// The stats object decides what each PowerupType grants; this side only adds the pickup sound.
    /// </summary>
    public void GetPowerup(PowerupType type) {
      level.game.gameAudio.playSound("Pickup");

      level.game.thisSaveGameData.stats.GetPowerup(type);
    }

    /// <summary>
    /// Timers tick in every state, then exactly one branch runs: nothing when dead, the countdown
    /// when dying, the fly-off when the level is complete, and normal play otherwise.
    /// </summary>
    public void Update(GameTime gameTime) {
      float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
      FireTimer -= gameTime.ElapsedGameTime;
      HitTimer -= gameTime.ElapsedGameTime;

      if (isDead) {
        //DO NOT UPDATE ANYTHING
      } else if (isDying) {
        DyingTimer -= gameTime.ElapsedGameTime;
        // A bomb burst spawns on every frame of the countdown, not once.
        level.particles.spawnBomb(Position, 10);
        if (DyingTimer < TimeSpan.Zero) {
          OnKilled();
        }
      } else if (isLevelComplete) {
        // Moves right at 300 pixels per second with no bounds check and no input, so the bot flies
        // off the screen.
        Position.X += 300 * elapsed;
        // 1000 gives a chance of 499 in 1000 per frame for a trail particle, as traced in
        // SpawnTrailingParticles.
        SpawnTrailingParticles(1000);
        claw.Update(gameTime);
        UpdateBuffIndicators(gameTime);
      } else {
        GetInput(gameTime); //NOTE GET INPUT BEFORE UPDATE POSITION.
        // UpdatePosition reads the Acceleration that GetInput has just set; in the other order
        // movement would lag input by a frame.
        UpdatePosition(elapsed);
        claw.Update(gameTime);
        UpdateBuffIndicators(gameTime);
        // Trail density follows the push: the sum of the absolute acceleration components becomes
        // the random range.
        SpawnTrailingParticles((int)(Math.Abs(Acceleration.X) + Math.Abs(Acceleration.Y)));
      }
    }

    /// <summary>
    /// Random.Next(n) returns 0 to n-1, so a particle can appear only when AccVal is above 501; an
    /// AccVal of 0 makes Next return 0 and nothing spawns. The particle starts 50 pixels behind the
    /// centre.
    /// </summary>
    private void SpawnTrailingParticles(int AccVal) {
      if (level.game.r.Next(AccVal) > 500) {
        level.particles.spawnTrailing(this.Position + new Vector2(-50, 0), 1);
      }
    }

    /// <summary>
    /// Every indicator follows one pattern: read its time ratio from the stats, advance its angle
    /// by a step that shrinks as the ratio grows, then place it on a circle around Position whose
    /// radius grows with the ratio. Angles advance by a fixed amount per call, not per second.
    /// </summary>
    private void UpdateBuffIndicators(GameTime gameTime) {
      float csratio = level.game.thisSaveGameData.stats.GetColorBuffTimeRatio();
      colorBuffRotation += getBuffRotation(csratio);
      colorBuffPos = Position + new Vector2((float)Math.Cos(colorBuffRotation), (float)Math.Sin(colorBuffRotation)) * getBuffDistance(csratio);

      float dmgratio = level.game.thisSaveGameData.stats.GetPowerupTimeRatio(PowerupType.Damage);
      dmgpillBuffRotation += getBuffRotation(dmgratio);
      dmgPillBuffPos = Position + new Vector2((float)Math.Cos(dmgpillBuffRotation), (float)Math.Sin(dmgpillBuffRotation)) * getBuffDistance(dmgratio);

      float rofratio = level.game.thisSaveGameData.stats.GetPowerupTimeRatio(PowerupType.Rate);
      rofPillBuffRotation += getBuffRotation(rofratio);
      rofPillBuffPos = Position + new Vector2((float)Math.Cos(rofPillBuffRotation), (float)Math.Sin(rofPillBuffRotation)) * getBuffDistance(rofratio);

      float hpratio = level.game.thisSaveGameData.stats.GetPowerupTimeRatio(PowerupType.Life);
      HPBuffRotation += getBuffRotation(hpratio);
      HPBuffPos = Position + new Vector2((float)Math.Cos(HPBuffRotation), (float)Math.Sin(HPBuffRotation)) * getBuffDistance(hpratio);

      float sratio = level.game.thisSaveGameData.stats.GetPowerupTimeRatio(PowerupType.Super);
      superpillBuffRotation += getBuffRotation(sratio);
      superPillBuffPos = Position + new Vector2((float)Math.Cos(superpillBuffRotation), (float)Math.Sin(superpillBuffRotation)) * getBuffDistance(sratio);

      float wbratio = level.game.thisSaveGameData.stats.GetWhiteBloodBuffTimeRatio();
      whiteBloodBuffRotation += getBuffRotation(wbratio);
      WhiteBloodBuffPos = Position + new Vector2((float)Math.Cos(whiteBloodBuffRotation), (float)Math.Sin(whiteBloodBuffRotation)) * getBuffDistance(wbratio);
    }

    /// <summary>
    /// Angle step in radians per Update: ratio 0 gives 0.1, ratio 0.5 gives 0.055, ratio 1 gives
    /// 0.01. Lerp does not clamp, so ratios outside 0 to 1 extrapolate.
    /// </summary>
    private float getBuffRotation(float val) {
      return MathHelper.Lerp(.1f, .01f, val);
    }
    /// <summary>
    /// Orbit radius in pixels: ratio 0 gives 50, ratio 0.5 gives 100, ratio 1 gives 150.
    /// </summary>
    private float getBuffDistance(float val) {
      return MathHelper.Lerp(50, 150, val);
    }

    /// <summary>
    /// Velocity is updated first and the new velocity moves the bot. Each axis is tested alone, so
    /// pushing into a bound on one axis still lets the bot slide along the other, and the blocked
    /// axis loses its velocity.
    /// </summary>
    private void UpdatePosition(float elapsed) {
      Velocity += Acceleration * elapsed;

      float XPos = Position.X + (Velocity.X * elapsed);
      float YPos = Position.Y + (Velocity.Y * elapsed);

      if (CheckBoundsX(XPos)) {
        Position.X = XPos;
      } else {
        Velocity.X = 0;
      }

      if (CheckBoundsY(YPos)) {
        Position.Y = YPos;
      } else {
        Velocity.Y = 0;
      }

      // Damping runs after the move: with a stat of 0.9 a velocity of 100 becomes 90 for the next
      // frame, so the bot coasts down once input stops.
      Velocity *= level.game.thisSaveGameData.stats.Manueverability;
    }

    private bool CheckBoundsX(float XPos) {
      // The bot's centre may range from 100 to 1000 pixels across, both ends allowed.
      if (XPos < 100 || XPos > 1000) {
        return false;
      }

      return true;
    }

    private bool CheckBoundsY(float YPos) {
      // The vertical range reuses the enemy spawn band, keeping the bot level with where enemies
      // appear.
      if (YPos < GameConstants.EnemySpawnMinY || YPos > GameConstants.EnemySpawnMaxY) {
        return false;
      }

      return true;
    }

    private void GetInput(GameTime gameTime) {
      // Replaced rather than added to, so releasing the stick removes acceleration at once; each
      // axis is movement input times the Speed stat.
      Acceleration = new Vector2(level.game.gameInput.HMovement * level.game.thisSaveGameData.stats.Speed, level.game.gameInput.VMovement * level.game.thisSaveGameData.stats.Speed);

      // Charging needs the Bomb unlock, the shoot button held, the claw in Charge state and a
      // grabbed cell or enemy; on any frame that fails, EndCharge runs, so letting go ends the
      // charge.
      if (level.game.thisSaveGameData.stats.Bomb && level.game.gameInput.ShootButton.isPressed && claw.state == ClawState.Charge && (claw.cell != null || claw.enemy != null)) {
        claw.ChargeBomb(1);
      } else {
        claw.EndCharge();
      }

      // Only a fresh press launches the claw, so holding the button charges instead of
      // relaunching.
      if (level.game.thisSaveGameData.stats.Claw && level.game.gameInput.ShootButton.isNewPress) {
        ShootClaw();
      }

      if (level.game.thisSaveGameData.stats.Claw && level.game.gameInput.ScanButton.isNewPress) {
        claw.UseClawScan();
      }

      // Each held color calls FireGun, but the first shot resets FireTimer, so with several held
      // only the first in the order Red, Blue, Green, Yellow fires that frame.
      if (level.game.gameInput.RedButton.isPressed) {
        FireGun(BulletType.Red, gameTime);
      }
      if (level.game.gameInput.BlueButton.isPressed) {
        FireGun(BulletType.Blue, gameTime);
      }
      if (level.game.gameInput.GreenButton.isPressed) {
        FireGun(BulletType.Green, gameTime);
      }
      if (level.game.gameInput.YellowButton.isPressed) {
        FireGun(BulletType.Yellow, gameTime);
      }
    }

    /// <summary>
    /// One shot per RateOfFire seconds, shared across all colors.
    /// </summary>
    private void FireGun(BulletType type, GameTime gameTime) {
      // gated by time
      if (FireTimer <= TimeSpan.Zero) {
        level.game.gameAudio.playShootSound(type);
        // Get timer back in order
        FireTimer = TimeSpan.FromSeconds(level.game.thisSaveGameData.stats.RateOfFire);

        if (level.game.thisSaveGameData.stats.SuperBuff) {
          //Selects a random color bullets. 
          switch (level.game.r.Next(4)) {
            case 0:
              FireRed(BulletType.Red, gameTime);
              break;
            case 1:
              FireBlue(BulletType.Blue, gameTime);
              break;
            case 2:
              FireGreen(BulletType.Green, gameTime);
              break;
            case 3:
              FireYellow(BulletType.Yellow, gameTime);
              break;
          }
        } else {
          switch (type) {
            case BulletType.Red:
              FireRed(type, gameTime);
              break;
            case BulletType.Blue:
              FireBlue(type, gameTime);
              break;
            case BulletType.Green:
              FireGreen(type, gameTime);
              break;
            case BulletType.Yellow:
              FireYellow(type, gameTime);
              break;
          }
        }
      }

    }

    /// <summary>
    /// Spawns rightward bullets at the bot's front edge, half a sprite width ahead of centre. Extra
    /// streams are offset vertically by the sine of a clock running at 5 radians per second, so the
    /// spread swings through a full cycle in about 1.26 seconds. Counts outside 1 to 4 fall back to
    /// one bullet.
    /// </summary>
    private void FireRed(BulletType type, GameTime gameTime) {
      Vector2 bulletpos = Position + new Vector2(botTexture.Width / 2, 0);
      float time = (float)gameTime.TotalGameTime.TotalSeconds * 5;

      switch (level.game.thisSaveGameData.stats.NumStreams) {
        case 1:
          //bot straight out middle
          level.SpawnBullet(type, level.game.thisSaveGameData.stats.GetDamage(type), bulletpos, new Vector2(1, 0), true);

          break;
        case 2:
          //dual straightish, sine wave
          level.SpawnBullet(type, level.game.thisSaveGameData.stats.GetDamage(type), bulletpos + new Vector2(0, (float)Math.Sin(time) * -25), new Vector2(1, 0), true);
          level.SpawnBullet(type, level.game.thisSaveGameData.stats.GetDamage(type), bulletpos + new Vector2(0, (float)Math.Sin(time) * 25), new Vector2(1, 0), true);
          break;
        case 3:
          //triple straightish, sine wave
          level.SpawnBullet(type, level.game.thisSaveGameData.stats.GetDamage(type), bulletpos + new Vector2(0, (float)Math.Sin(time) * -25), new Vector2(1, 0), true);
          level.SpawnBullet(type, level.game.thisSaveGameData.stats.GetDamage(type), bulletpos + new Vector2(0, (float)Math.Sin(time) * 25), new Vector2(1, 0), true);
          level.SpawnBullet(type, level.game.thisSaveGameData.stats.GetDamage(type), bulletpos + new Vector2(0, (float)Math.Sin(time) * 50), new Vector2(1, 0), true);
          break;
        case 4:
          //quad straightish, sine wave
          level.SpawnBullet(type, level.game.thisSaveGameData.stats.GetDamage(type), bulletpos + new Vector2(0, (float)Math.Sin(time) * -25), new Vector2(1, 0), true);
          level.SpawnBullet(type, level.game.thisSaveGameData.stats.GetDamage(type), bulletpos + new Vector2(0, (float)Math.Sin(time) * 25), new Vector2(1, 0), true);
          level.SpawnBullet(type, level.game.thisSaveGameData.stats.GetDamage(type), bulletpos + new Vector2(0, (float)Math.Sin(time) * 50), new Vector2(1, 0), true);
          level.SpawnBullet(type, level.game.thisSaveGameData.stats.GetDamage(type), bulletpos + new Vector2(0, (float)Math.Sin(time) * -50), new Vector2(1, 0), true);
          break;
        default:
          //bot straight out middle
          level.SpawnBullet(type, level.game.thisSaveGameData.stats.GetDamage(type), bulletpos, new Vector2(1, 0), true);
          break;
      }
    }

    /// <summary>
    /// Same spawn point, but the clock runs at 50 radians per second, so the swing repeats about
    /// every 0.13 seconds. With two or three streams one bullet always flies straight, and a count
    /// outside 1 to 4 spawns nothing.
    /// </summary>
    private void FireBlue(BulletType type, GameTime gameTime) {
      Vector2 bulletpos = Position + new Vector2(botTexture.Width / 2, 0);
      float time = (float)gameTime.TotalGameTime.TotalSeconds * 50;
      switch (level.game.thisSaveGameData.stats.NumStreams) {
        case 1:
          //bot straight out middle
          level.SpawnBullet(type, level.game.thisSaveGameData.stats.GetDamage(type), bulletpos, new Vector2(1, 0), true);

          break;
        case 2:
          //dual straightish, sine wave
          level.SpawnBullet(type, level.game.thisSaveGameData.stats.GetDamage(type), bulletpos, new Vector2(1, 0), true);
          level.SpawnBullet(type, level.game.thisSaveGameData.stats.GetDamage(type), bulletpos + new Vector2(0, (float)Math.Sin(time) * 50), new Vector2(1, 0), true);
          break;
        case 3:
          //triple straightish, sine wave
          level.SpawnBullet(type, level.game.thisSaveGameData.stats.GetDamage(type), bulletpos, new Vector2(1, 0), true);
          level.SpawnBullet(type, level.game.thisSaveGameData.stats.GetDamage(type), bulletpos + new Vector2(0, (float)Math.Sin(time) * 50), new Vector2(1, 0), true);
          level.SpawnBullet(type, level.game.thisSaveGameData.stats.GetDamage(type), bulletpos + new Vector2(0, (float)Math.Sin(time) * -50), new Vector2(1, 0), true);
          break;
        case 4:
          //quad straightish, sine wave
          level.SpawnBullet(type, level.game.thisSaveGameData.stats.GetDamage(type), bulletpos + new Vector2(0, (float)Math.Sin(time) * 50), new Vector2(1, 0), true);
          // Four streams pair sine with cosine, a quarter cycle apart, so the two pairs reach
          // their widest at different moments.
          level.SpawnBullet(type, level.game.thisSaveGameData.stats.GetDamage(type), bulletpos + new Vector2(0, (float)Math.Cos(time) * 50), new Vector2(1, 0), true);
          level.SpawnBullet(type, level.game.thisSaveGameData.stats.GetDamage(type), bulletpos + new Vector2(0, (float)Math.Sin(time) * -50), new Vector2(1, 0), true);
          level.SpawnBullet(type, level.game.thisSaveGameData.stats.GetDamage(type), bulletpos + new Vector2(0, (float)Math.Cos(time) * -50), new Vector2(1, 0), true);

          break;
      }
    }
    /// <summary>
    /// Two streams use a 10 radians per second clock with cosine; three and four streams build the
    /// phase from milliseconds times 10, so it moves 10000 radians per second. Four streams add a
    /// wider cosine pair at 75 pixels, and counts outside 1 to 4 spawn nothing.
    /// </summary>
    private void FireGreen(BulletType type, GameTime gameTime) {
      Vector2 bulletpos = Position + new Vector2(botTexture.Width / 2, 0);
      // Set only inside the multi-stream cases, the only ones that use it.
      float time;
      switch (level.game.thisSaveGameData.stats.NumStreams) {
        case 1:
          //bot straight out middle
          level.SpawnBullet(type, level.game.thisSaveGameData.stats.GetDamage(type), bulletpos, new Vector2(1, 0), true);
          break;
        case 2:
          time = (float)gameTime.TotalGameTime.TotalSeconds * 10;
          level.SpawnBullet(type, level.game.thisSaveGameData.stats.GetDamage(type), bulletpos, new Vector2(1, 0), true);
          level.SpawnBullet(type, level.game.thisSaveGameData.stats.GetDamage(type), bulletpos + new Vector2(0, (float)Math.Cos(time) * 50), new Vector2(1, 0), true);

          break;
        case 3:
          time = (float)gameTime.TotalGameTime.TotalMilliseconds * 10;
          level.SpawnBullet(type, level.game.thisSaveGameData.stats.GetDamage(type), bulletpos + new Vector2(0, (float)Math.Sin(time) * 50), new Vector2(1, 0), true);
          level.SpawnBullet(type, level.game.thisSaveGameData.stats.GetDamage(type), bulletpos + new Vector2(0, (float)Math.Sin(time) * -50), new Vector2(1, 0), true);
          break;
        case 4:
          time = (float)gameTime.TotalGameTime.TotalMilliseconds * 10;
          level.SpawnBullet(type, level.game.thisSaveGameData.stats.GetDamage(type), bulletpos + new Vector2(0, (float)Math.Sin(time) * 50), new Vector2(1, 0), true);
          level.SpawnBullet(type, level.game.thisSaveGameData.stats.GetDamage(type), bulletpos + new Vector2(0, (float)Math.Sin(time) * -50), new Vector2(1, 0), true);
          level.SpawnBullet(type, level.game.thisSaveGameData.stats.GetDamage(type), bulletpos + new Vector2(0, (float)Math.Cos(time) * 75), new Vector2(1, 0), true);
          level.SpawnBullet(type, level.game.thisSaveGameData.stats.GetDamage(type), bulletpos + new Vector2(0, (float)Math.Cos(time) * -75), new Vector2(1, 0), true);

          break;
      }
    }
    /// <summary>
    /// Two streams mirror a cosine swing of 50 pixels with phase from milliseconds times 2; three
    /// streams put one bullet on cosine and one on sine; four streams fire three bullets, a
    /// mirrored cosine pair plus a sine stream at 75 pixels.
    /// </summary>
    private void FireYellow(BulletType type, GameTime gameTime) {
      Vector2 bulletpos = Position + new Vector2(botTexture.Width / 2, 0);
      float time;
      switch (level.game.thisSaveGameData.stats.NumStreams) {
        case 1:
          //bot straight out middle
          level.SpawnBullet(type, level.game.thisSaveGameData.stats.GetDamage(type), bulletpos, new Vector2(1, 0), true);

          break;
        case 2:
          time = (float)gameTime.TotalGameTime.TotalMilliseconds * 2;
          level.SpawnBullet(type, level.game.thisSaveGameData.stats.GetDamage(type), bulletpos + new Vector2(0, (float)Math.Cos(time) * 50), new Vector2(1, 0), true);
          level.SpawnBullet(type, level.game.thisSaveGameData.stats.GetDamage(type), bulletpos + new Vector2(0, (float)Math.Cos(time) * -50), new Vector2(1, 0), true);
          break;
        case 3:

          time = (float)gameTime.TotalGameTime.TotalMilliseconds * 10;
          level.SpawnBullet(type, level.game.thisSaveGameData.stats.GetDamage(type), bulletpos + new Vector2(0, (float)Math.Cos(time) * 50), new Vector2(1, 0), true);
          level.SpawnBullet(type, level.game.thisSaveGameData.stats.GetDamage(type), bulletpos + new Vector2(0, (float)Math.Sin(time) * 50), new Vector2(1, 0), true);
          break;
        case 4:
          time = (float)gameTime.TotalGameTime.TotalMilliseconds * 10;
          level.SpawnBullet(type, level.game.thisSaveGameData.stats.GetDamage(type), bulletpos + new Vector2(0, (float)Math.Cos(time) * 50), new Vector2(1, 0), true);
          level.SpawnBullet(type, level.game.thisSaveGameData.stats.GetDamage(type), bulletpos + new Vector2(0, (float)Math.Cos(time) * -50), new Vector2(1, 0), true);
          level.SpawnBullet(type, level.game.thisSaveGameData.stats.GetDamage(type), bulletpos + new Vector2(0, (float)Math.Sin(time) * 75), new Vector2(1, 0), true);
          break;
      }
    }



    /// <summary>
    /// The claw always launches straight right, the same direction as the bullets.
    /// </summary>
    private void ShootClaw() {
      claw.UseClaw(new Vector2(1, 0));
    }

    /// <summary>
    /// During the death countdown the bot and claw are hidden while buff indicators still draw; the
    /// clawed sprite shows while the claw is deployed or charging.
    /// </summary>
    public void Draw(GameTime gameTime, SpriteBatch spriteBatch) {
      if (!isDying) {
        claw.Draw(gameTime, spriteBatch);
        if (claw.state == ClawState.Deploy || claw.state == ClawState.Charge) {
          spriteBatch.Draw(botClawTexture, GetPosition(), null, getColor(), 0, origin, 1, SpriteEffects.None, 0);
        } else {
          spriteBatch.Draw(botTexture, GetPosition(), null, getColor(), 0, origin, 1, SpriteEffects.None, 0);
        }

      }

      DrawBuffs(gameTime, spriteBatch);
    }

    /// <summary>
    /// Each indicator draws only while its buff flag is set, at the position Update last computed.
    /// </summary>
    private void DrawBuffs(GameTime gameTime, SpriteBatch spriteBatch) {
      if (level.game.thisSaveGameData.stats.WhiteBloodBuff) {
        spriteBatch.Draw(level.game.WhiteBloodBuffTexture, WhiteBloodBuffPos, Color.White);
      }
      if (level.game.thisSaveGameData.stats.DmgBuff) {
        spriteBatch.Draw(level.game.DmgBuffTexture, dmgPillBuffPos, Color.White);
      }
      if (level.game.thisSaveGameData.stats.ROFBuff) {
        spriteBatch.Draw(level.game.ROFBuffTexture, rofPillBuffPos, Color.White);
      }
      if (level.game.thisSaveGameData.stats.HPBuff) {
        spriteBatch.Draw(level.game.HPBuffTexture, HPBuffPos, Color.White);
      }
      if (level.game.thisSaveGameData.stats.SuperBuff) {
        spriteBatch.Draw(level.game.SuperBuffTexture, superPillBuffPos, Color.White);
      }
      // All four color buffs share colorBuffPos, so several active at once overlap, with later
      // colors drawn over earlier ones.
      if (level.game.thisSaveGameData.stats.RedDmg) {
        spriteBatch.Draw(level.game.ColorBuffTexture, colorBuffPos, Color.Red);
      }
      if (level.game.thisSaveGameData.stats.BlueDmg) {
        spriteBatch.Draw(level.game.ColorBuffTexture, colorBuffPos, Color.Blue);
      }
      if (level.game.thisSaveGameData.stats.GreenDmg) {
        spriteBatch.Draw(level.game.ColorBuffTexture, colorBuffPos, Color.Green);
      }
      if (level.game.thisSaveGameData.stats.YellowDmg) {
        spriteBatch.Draw(level.game.ColorBuffTexture, colorBuffPos, Color.Yellow);
      }

    }

    private Color getColor() {
      Color c = Color.White;
      if (DyingTimer > TimeSpan.Zero) {
        float lerpval = DyingTime - ((float)DyingTimer.TotalSeconds / DyingTime);
        int r = (int)MathHelper.Lerp(Color.White.R, 0, lerpval) * 255;
        int g = (int)MathHelper.Lerp(Color.White.G, 0, lerpval) * 255;
        int b = (int)MathHelper.Lerp(Color.White.B, 0, lerpval) * 255;
        int a = (int)MathHelper.Lerp(Color.White.A, 0, lerpval) * 255;

        return new Color(r, g, b, a);

      } else {
        // Hit flash: green and blue drop to 0 at the hit and climb back to 255 as HitTimer runs
        // out; with 0.5 seconds left Lerp gives 127.5, rounded to 128, for a tint of (255, 128,
        // 128). The Lerp amount is HitTimer in seconds, which spans 0 to 1 while HitTime is 1.
        if (HitTimer > TimeSpan.Zero) {
          int channel = (int)Math.Round(MathHelper.Lerp(255, 0, (float)HitTimer.TotalSeconds));
          c = new Color(255, channel, channel);
        }
        return c;
      }

    }
    /// <summary>
    /// Bounding box shifted by 0 to 9 pixels on each axis while the hit timer runs, matching the
    /// shake in GetPosition.
    /// </summary>
    private Rectangle GetRectangle() {
      if (HitTimer > TimeSpan.Zero) {
        return new Rectangle(BoundingRectangle.X + level.game.r.Next(10), BoundingRectangle.Y + level.game.r.Next(10), BoundingRectangle.Width, BoundingRectangle.Height);
      } else {
        return BoundingRectangle;
      }
    }

    /// <summary>
    /// Each call while hit adds a fresh random 0 to 9 pixels on each axis, so the sprite jitters
    /// down and right of Position for HitTime seconds.
    /// </summary>
    private Vector2 GetPosition() {
      if (HitTimer > TimeSpan.Zero) {
        return new Vector2(Position.X + level.game.r.Next(10), Position.Y + level.game.r.Next(10));
      } else {
        return Position;
      }
    }
  }
}
