/*
 * Holds the player bot's money, stats, upgrade levels, timed buffs and bomb meter, and derives the
 * effective damage, fire rate and stream count from them. Upgrade spends Money using GetCost at
 * the current level and then raises that level, up to a cap that CanUpgrade reports. GetPowerup,
 * GetColorBuff and GetWhiteBloodBuff set a flag and start its countdown. Update must run every
 * frame to count those timers down and clear the flags. The bomb works in two stages:
 * FillBombMeter adds to availBombDamage, and ChargeBomb moves part of it into curBombDamage, at
 * most once per ChargeTime.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;

namespace BioShooter
{
    public class BotStats
    {
        #region Fields and Properties
        
        //Money
        public int Money;

        //Armor Data
        public int TotalHP;
        /// <summary>
        /// Current hull points. Heal, ResetBuffs and each HP upgrade set it back to TotalHP.
        /// </summary>
        public int HP;
        /// <summary>
        /// Extra pool set by the Life powerup. BuffTotalHP copies TotalHP at pickup and BuffHP
        /// starts full, so the pool equals the bot's maximum at that moment.
        /// </summary>
        public int BuffTotalHP;
        public int BuffHP;
        /// <summary>
        /// Each buff timer is loaded from its duration when the buff is granted and counted down in
        /// Update. The matching flag is cleared once the timer runs out.
        /// </summary>
        public TimeSpan HPBuffTimer;
        /// <summary>
        /// Durations are in seconds. They are turned into TimeSpans with FromSeconds and also serve
        /// as the denominators of the time-ratio methods.
        /// </summary>
        public float HPBuffTime = 20f;
        public bool HPBuff;       
        public int UpgradeHP;

        //Engine Data
        public int Speed;
        public int UpgradeSpeed;
        /// <summary>
        /// Starts from GameConstants.PlayerMovementDecay. Nothing in this class changes it
        /// afterwards.
        /// </summary>
        public float Manueverability;
        
        //Weapon Data
        public int Damage;
        public int UpgradeDamage;
        /// <summary>
        /// Countdown for the white blood buff. That buff adds to damage and also lowers the
        /// fire-rate value.
        /// </summary>
        public TimeSpan WhiteBloodTimer;
        public float WhiteBloodTime = 10f;
        public bool WhiteBloodBuff;
        public TimeSpan DmgBuffTimer;
        public float DmgBuffTime = 10f;
        public bool DmgBuff;
        /// <summary>
        /// One timer shared by all four colour flags. When it expires, Update clears all of them
        /// together.
        /// </summary>
        public TimeSpan ColorBuffTimer;
        public float ColorBuffTime = 30f;
        public bool GreenDmg;
        public bool RedDmg;
        public bool BlueDmg;
        public bool YellowDmg;
        /// <summary>
        /// Base fire-rate value. ROF upgrades subtract from it, and RateOfFire applies buffs and
        /// clamping on top.
        /// </summary>
        public float ROF;
        public int UpgradeROF;
        public TimeSpan ROFBuffTimer;
        public float ROFBuffTime = 10f;
        public bool ROFBuff;
        public TimeSpan SuperBuffTimer;
        public float SuperBuffTime = 10f;
        public bool SuperBuff;
        /// <summary>
        /// Raw stream count, raised by upgrades. Read it through NumStreams so that SuperBuff's
        /// override applies.
        /// </summary>
        public int _NumStreams;
        public int UpgradeNumStreams;

        //Arm Data
        public bool Claw;
        public int ClawLen;
        public int UpgradeClawLen;
        public int ClawSpeed;
        public int UpgradeClawSpeed;
        public bool Bomb;
        public bool Scan;
        public int BombCount;
        /// <summary>
        /// Throttles ChargeBomb. Update counts it down, and ChargeBomb only acts once it has
        /// reached zero.
        /// </summary>
        public TimeSpan ChargeTimer;
        /// <summary>
        /// Minimum gap in seconds between two charge steps in ChargeBomb.
        /// </summary>
        public float ChargeTime = .1f;
        public int BombDmg;
        public int UpgradeBombDmg;
        public int BombRadius;        
        public int UpgradeBombRadius;
        /// <summary>
        /// Bomb damage charged so far, never more than availBombDamage.
        /// </summary>
        public int curBombDamage = 0;
        /// <summary>
        /// Bomb damage stored by FillBombMeter, never more than BombDmg. ResetBuffs zeroes both
        /// meters.
        /// </summary>
        public int availBombDamage = 0;

        /// <summary>
        /// Starts at 1. Both Upgrade and CanUpgrade cap it at 3.
        /// </summary>
        public int Lives;

        /// <summary>
        /// Flat buffs are added before the colour doubling, so the doubling applies to them too.
        /// Example: Damage 10 with DmgBuff and WhiteBloodBuff gives 30, and RedDmg makes it 60.
        /// Blue, Green and Yellow follow the same pattern with their own flag.
        /// </summary>
        public int RedDamage
        {
            get
            {
                int damage = Damage;
                if (DmgBuff)
                {
                    damage += 10;
                }
                if (WhiteBloodBuff)
                {
                    damage += 10;
                }
                if (RedDmg)
                {
                    damage *= 2;
                }
                return damage;
            }
        }

        /// <summary>
        /// Same formula as RedDamage, but doubled only when BlueDmg is set.
        /// </summary>
        public int BlueDamage
        {
            get
            {
                int damage = Damage;
                if (DmgBuff)
                {
                    damage += 10;
                }
                if (WhiteBloodBuff)
                {
                    damage += 10;
                }
                if (BlueDmg)
                {
                    damage *= 2;
                }
                return damage;
            }
        }

        /// <summary>
        /// Same formula as RedDamage, but doubled only when GreenDmg is set.
        /// </summary>
        public int GreenDamage
        {
            get
            {
                int damage = Damage;
                if (DmgBuff)
                {
                    damage += 10;
                }
                if (WhiteBloodBuff)
                {
                    damage += 10;
                }
                if (GreenDmg)
                {
                    damage *= 2;
                }
                return damage;
            }
        }

        /// <summary>
        /// Same formula as RedDamage, but doubled only when YellowDmg is set.
        /// </summary>
        public int YellowDamage
        {
            get
            {
                int damage = Damage;
                if (DmgBuff)
                {
                    damage += 10;
                }
                if (WhiteBloodBuff)
                {
                    damage += 10;
                }
                if (YellowDmg)
                {
                    damage *= 2;
                }
                return damage;
            }
        }

        /// <summary>
        /// Each active buff subtracts 0.075 from ROF. SuperBuff overrides the result with 0.025,
        /// and the clamp keeps it within 0.025 to 2.0. Example: ROF 0.3 with both buffs gives 0.15.
        /// After three upgrades ROF is about 0.09, and both buffs would take it to about -0.06,
        /// which the clamp raises to 0.025.
        /// </summary>
        public float RateOfFire
        {
            get
            {
                float val = ROF;
                if (ROFBuff)
                {
                    val -= 0.075f;
                }
                if (WhiteBloodBuff)
                {
                    val -= 0.075f;
                }
                if (SuperBuff)
                {
                    val = .025f;
                }
                return MathHelper.Clamp(val, .025f, 2.0f);
            }
        }

        /// <summary>
        /// SuperBuff forces four streams however many have been upgraded. Otherwise this is the
        /// upgraded count, from 1 up to 4.
        /// </summary>
        public int NumStreams
        {
            get
            {
                if (SuperBuff)
                {
                    return 4;
                }
                else
                {
                    return _NumStreams;
                }
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Sets starting values. Timers stay at TimeSpan.Zero, so no buff is running until one is
        /// granted.
        /// </summary>
        public BotStats()
        {
            Money = 0;

            TotalHP = 50;
            HP = TotalHP;

            Speed = 2000;
            Manueverability = GameConstants.PlayerMovementDecay;

            Damage = 10;
            ROF = .3f;
            _NumStreams = 1;

            WhiteBloodBuff = false;
            DmgBuff = false;
            GreenDmg = false;
            RedDmg = false;
            BlueDmg = false;
            YellowDmg = false;
            ROFBuff = false;
            SuperBuff = false;

            Claw = true;
            ClawLen = 200;
            ClawSpeed = 200;
            Bomb = true;
            Scan = true;
            BombDmg = 20;
            BombRadius = 200;

            Lives = 1;

            UpgradeHP = 0;
            UpgradeSpeed = 0;
            UpgradeDamage = 0;
            UpgradeROF = 0;
            UpgradeNumStreams = 0;
            UpgradeClawLen = 0;
            UpgradeClawSpeed = 0;
            UpgradeBombRadius = 0;
            UpgradeBombDmg = 0;

        }
        #endregion

        #region Handling Input

        /// <summary>
        /// Overwrites this instance's stats, flags, upgrade levels and Lives with those of stats.
        /// Buff timers, HPBuff, the BuffHP pair, charge timer and bomb meters keep this instance's
        /// own values.
        /// </summary>
        public void SaveCopy(BotStats stats)
        {
            this.Money = stats.Money;

            this.TotalHP = stats.TotalHP;
            this.HP = stats.HP;

            this.Speed = stats.Speed;
            this.Manueverability = stats.Manueverability;

            this.Damage = stats.Damage;
            this.ROF = stats.ROF;
            this._NumStreams = stats._NumStreams;

            this.WhiteBloodBuff = stats.WhiteBloodBuff;
            this.DmgBuff = stats.DmgBuff;
            this.GreenDmg = stats.GreenDmg;
            this.RedDmg = stats.RedDmg;
            this.BlueDmg = stats.BlueDmg;
            this.YellowDmg = stats.YellowDmg;
            this.ROFBuff = stats.ROFBuff;
            this.SuperBuff = stats.SuperBuff;
            

            this.Claw = stats.Claw;
            this.ClawLen = stats.ClawLen;
            this.ClawSpeed = stats.ClawSpeed;
            this.Bomb = stats.Bomb;
            this.Scan = stats.Scan;
            this.BombDmg = stats.BombDmg;
            this.BombRadius = stats.BombRadius;

            this.Lives = stats.Lives;

            this.UpgradeHP = stats.UpgradeHP;
            this.UpgradeSpeed = stats.UpgradeSpeed;
            this.UpgradeDamage = stats.UpgradeDamage;
            this.UpgradeROF = stats.UpgradeROF;
            this.UpgradeNumStreams = stats.UpgradeNumStreams;
            this.UpgradeClawLen = stats.UpgradeClawLen;
            this.UpgradeClawSpeed = stats.UpgradeClawSpeed;
            this.UpgradeBombRadius = stats.UpgradeBombRadius;
            this.UpgradeBombDmg = stats.UpgradeBombDmg;
        }

        /// <summary>
        /// The object initializer runs the constructor first and then assigns the listed fields.
        /// Unlisted fields, such as timers, HPBuff and the bomb meters, therefore hold constructor
        /// defaults in the copy, not this instance's values.
        /// </summary>
        public BotStats GetCopy()
        {
            return new BotStats()
            {
                Money = this.Money,

                TotalHP = this.TotalHP,
                HP = this.HP,

                Speed = this.Speed,
                Manueverability = this.Manueverability,

                Damage = this.Damage,
                ROF = this.ROF,
                _NumStreams = this._NumStreams,

                WhiteBloodBuff = this.WhiteBloodBuff,
                DmgBuff = this.DmgBuff,
                GreenDmg = this.GreenDmg,
                RedDmg = this.RedDmg,
                BlueDmg = this.BlueDmg,
                YellowDmg = this.YellowDmg,
                ROFBuff = this.ROFBuff,
                SuperBuff = this.SuperBuff,

                Claw = this.Claw,
                ClawLen = this.ClawLen,
                ClawSpeed = this.ClawSpeed,
                Bomb = this.Bomb,
                Scan = this.Scan,
                BombDmg = this.BombDmg,
                BombRadius = this.BombRadius,

                Lives = this.Lives,

                UpgradeHP = this.UpgradeHP,
                UpgradeSpeed = this.UpgradeSpeed,
                UpgradeDamage = this.UpgradeDamage,
                UpgradeROF = this.UpgradeROF,
                UpgradeNumStreams = this.UpgradeNumStreams,
                UpgradeClawLen = this.UpgradeClawLen,
                UpgradeClawSpeed = this.UpgradeClawSpeed,
                UpgradeBombRadius = this.UpgradeBombRadius,
                UpgradeBombDmg = this.UpgradeBombDmg,
            };
        }

        /// <summary>
        /// Picks the colour-specific damage. Any other bullet type gets the raw Damage, with no
        /// flat buffs added.
        /// </summary>
        public int GetDamage(BulletType type)
        {
            switch (type)
            {
                case BulletType.Red:
                    return RedDamage;
                case BulletType.Blue:
                    return BlueDamage;
                case BulletType.Green:
                    return GreenDamage;
                case BulletType.Yellow:
                    return YellowDamage;
                default:
                    return Damage;
            }
        }

        /// <summary>
        /// The cost is read before the level is raised, so GetCost prices the level being bought.
        /// Example: the first HP upgrade costs 1000*(0+1), and the third costs 3000. No balance is
        /// compared here, and Money simply drops by the cost. A type that is already at its cap
        /// changes nothing and costs nothing.
        /// </summary>
        public void Upgrade(UpgradeType type)
        {
            switch (type)
            {
                case UpgradeType.HP:
                    if (UpgradeHP < 3)
                    {
                        this.Money -= GetCost(type);
                        TotalHP += 50;
                        // Raising TotalHP also refills HP to the new maximum. Example: 50 becomes
                        // 100, with HP at 100.
                        HP = TotalHP;
                        UpgradeHP++;
                    }
                    break;
                case UpgradeType.Speed:
                    if (UpgradeSpeed < 3)
                    {
                        this.Money -= GetCost(type);
                        Speed += 500;
                        UpgradeSpeed++;
                    }
                    break;
                case UpgradeType.Damage:
                    if (UpgradeDamage < 3)
                    {
                        this.Money -= GetCost(type);
                        Damage += 10;
                        UpgradeDamage++;
                    }
                    break;
                case UpgradeType.ROF:
                    if (UpgradeROF < 3)
                    {
                        this.Money -= GetCost(type);
                        // Three steps take ROF from 0.3 to 0.23, 0.16, and then about 0.09.
                        ROF = ROF - .07f;
                        UpgradeROF++;
                    }
                    break;
                case UpgradeType.NumStreams:
                    if (UpgradeNumStreams < 3)
                    {
                        this.Money -= GetCost(type);
                        _NumStreams = _NumStreams + 1;
                        UpgradeNumStreams++;
                    }
                    break;
                case UpgradeType.ClawLen:
                    if (UpgradeClawLen < 3)
                    {
                        this.Money -= GetCost(type);
                        ClawLen = ClawLen + 100;
                        UpgradeClawLen++;
                    }
                    break;
                case UpgradeType.ClawSpeed:
                    if (UpgradeClawSpeed < 3)
                    {
                        this.Money -= GetCost(type);
                        ClawSpeed = ClawSpeed + 100;
                        UpgradeClawSpeed++;
                    }
                    break;
                case UpgradeType.Bomb:
                    // Bomb is a one-time purchase. The constructor already sets it true, so this
                    // branch does something only while Bomb is false.
                    if (!Bomb)
                    {
                        this.Money -= GetCost(type);
                        Bomb = true;
                    }
                    break;
                case UpgradeType.BombRadius:
                    if (UpgradeBombRadius < 3)
                    {
                        this.Money -= GetCost(type);
                        BombRadius = BombRadius + 100;
                        UpgradeBombRadius++;
                    }
                    break;
                case UpgradeType.BombDmg:
                    if (UpgradeBombDmg < 3)
                    {
                        this.Money -= GetCost(type);
                        // Bomb damage doubles at each level: 20, 40, 80, then 160.
                        BombDmg = BombDmg * 2;
                        UpgradeBombDmg++;
                    }
                    break;
                case UpgradeType.Lives:
                    // Extra lives are capped at 3 and cost a flat 10000, so their price is the
                    // same at every level.
                    if (Lives < 3)
                    {
                        this.Money -= GetCost(type);
                        Lives = Lives + 1;
                    }
                    break;
            }
        }

        /// <summary>
        /// Picking up a powerup again restarts its timer at the full duration instead of adding
        /// time to it. Types not listed here change nothing.
        /// </summary>
        public void GetPowerup(PowerupType type)
        {
            switch (type)
            {
                case PowerupType.Damage:
                    DmgBuff = true;
                    this.DmgBuffTimer = TimeSpan.FromSeconds(DmgBuffTime);
                    break;
                case PowerupType.Life:
                    HPBuff = true;
                    BuffTotalHP = TotalHP;
                    BuffHP = BuffTotalHP;
                    this.HPBuffTimer = TimeSpan.FromSeconds(HPBuffTime);
                    break;
                case PowerupType.Rate:
                    ROFBuff = true;
                    this.ROFBuffTimer = TimeSpan.FromSeconds(ROFBuffTime);
                    break;
                case PowerupType.Super:
                    SuperBuff = true;
                    this.SuperBuffTimer = TimeSpan.FromSeconds(SuperBuffTime);
                    break;
            }
        }

        public void Heal()
        {
            HP = TotalHP;
        }

        /// <summary>
        /// Exactly one colour flag is left set, so a new colour replaces the previous one and
        /// restarts the shared 30-second timer. Unlisted weakness types leave the flags and timer
        /// untouched.
        /// </summary>
        public void GetColorBuff(EnemyWeaknessType type)
        {
            switch (type)
            {
                case EnemyWeaknessType.Red:
                    RedDmg = true;
                    BlueDmg = false;
                    GreenDmg = false;
                    YellowDmg = false;
                    this.ColorBuffTimer = TimeSpan.FromSeconds(ColorBuffTime);
                    break;
                case EnemyWeaknessType.Blue:
                    RedDmg = false;
                    BlueDmg = true;
                    GreenDmg = false;
                    YellowDmg = false;
                    this.ColorBuffTimer = TimeSpan.FromSeconds(ColorBuffTime);
                    break;
                case EnemyWeaknessType.Green:
                    RedDmg = false;
                    BlueDmg = false;
                    GreenDmg = true;
                    YellowDmg = false;
                    this.ColorBuffTimer = TimeSpan.FromSeconds(ColorBuffTime);
                    break;
                case EnemyWeaknessType.Yellow:
                    RedDmg = false;
                    BlueDmg = false;
                    GreenDmg = false;
                    YellowDmg = true;
                    this.ColorBuffTimer = TimeSpan.FromSeconds(ColorBuffTime);
                    break;
            }
        }

        public void GetWhiteBloodBuff()
        {
            WhiteBloodBuff = true;
            this.WhiteBloodTimer = TimeSpan.FromSeconds(WhiteBloodTime);
        }

        /// <summary>
        /// Gives 1 right after the buff is granted and falls toward 0. Example: 5 seconds left of
        /// 10 gives 0.5. Update keeps subtracting after expiry, so the value goes negative once the
        /// buff has ended.
        /// </summary>
        public float GetWhiteBloodBuffTimeRatio()
        {
            return (float)this.WhiteBloodTimer.TotalSeconds / WhiteBloodTime;
        }

        /// <summary>
        /// Ratio of the remaining colour-buff time to its 30-second duration. It becomes negative
        /// after expiry for the same reason as the white blood ratio.
        /// </summary>
        public float GetColorBuffTimeRatio()
        {
            return (float)this.ColorBuffTimer.TotalSeconds / ColorBuffTime;
        }

        /// <summary>
        /// Remaining fraction for the given powerup's timer. Any other type returns 0.
        /// </summary>
        public float GetPowerupTimeRatio(PowerupType type)
        {
            switch (type)
            {
                case PowerupType.Damage:
                    return (float)this.DmgBuffTimer.TotalSeconds / DmgBuffTime;
                case PowerupType.Life:
                    return (float)this.HPBuffTimer.TotalSeconds / HPBuffTime;
                case PowerupType.Rate:
                    return (float)this.ROFBuffTimer.TotalSeconds / ROFBuffTime;
                case PowerupType.Super:
                    return (float)this.SuperBuffTimer.TotalSeconds / SuperBuffTime;
            }
            return 0;
        }

        /// <summary>
        /// Refills HP and clears every buff flag and both bomb meters. The timers are left as they
        /// are, but Update only ever clears flags, so a timer that is still running does not switch
        /// its buff back on.
        /// </summary>
        public void ResetBuffs()
        {
            HP = TotalHP;
            DmgBuff = false;
            ROFBuff = false;
            SuperBuff = false;
            HPBuff = false;
            WhiteBloodBuff = false;
            RedDmg = false;
            BlueDmg = false;
            GreenDmg = false;
            YellowDmg = false;
            this.curBombDamage = 0;
            this.availBombDamage = 0;
        }

        /// <summary>
        /// Every timer loses the elapsed frame time and keeps decreasing past zero. The HP buff
        /// clears only once its timer is strictly below zero, while the others clear at zero.
        /// ChargeTimer is only decremented here; ChargeBomb is what checks it.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            this.HPBuffTimer = this.HPBuffTimer - gameTime.ElapsedGameTime;
            if (this.HPBuffTimer < TimeSpan.Zero)
            {
                this.HPBuff = false;
            }
            this.DmgBuffTimer = this.DmgBuffTimer - gameTime.ElapsedGameTime;
            if (this.DmgBuffTimer <= TimeSpan.Zero)
            {
                this.DmgBuff = false;
            }
            this.ROFBuffTimer = this.ROFBuffTimer - gameTime.ElapsedGameTime;
            if (this.ROFBuffTimer <= TimeSpan.Zero)
            {
                this.ROFBuff = false;
            }
            this.ColorBuffTimer = this.ColorBuffTimer - gameTime.ElapsedGameTime;
            if (this.ColorBuffTimer <= TimeSpan.Zero)
            {
                this.RedDmg = false;
                this.BlueDmg = false;
                this.GreenDmg = false;
                this.YellowDmg = false;
            }
            this.WhiteBloodTimer = this.WhiteBloodTimer - gameTime.ElapsedGameTime;
            if (this.WhiteBloodTimer <= TimeSpan.Zero)
            {
                this.WhiteBloodBuff = false;
            }
            this.SuperBuffTimer = this.SuperBuffTimer - gameTime.ElapsedGameTime;
            if (this.SuperBuffTimer <= TimeSpan.Zero)
            {
                this.SuperBuff = false;
            }
            this.ChargeTimer = this.ChargeTimer - gameTime.ElapsedGameTime;
        }

        /// <summary>
        /// Uses a cap of 2 where CanUpgrade uses 3. The Bomb and Lives checks are the same as in
        /// CanUpgrade.
        /// </summary>
        public bool CanUpgradeTrial(UpgradeType type)
        {
            switch (type)
            {
                case UpgradeType.HP:
                    if (UpgradeHP < 2)
                    {
                        return true;
                    }
                    break;
                case UpgradeType.Speed:
                    if (UpgradeSpeed < 2)
                    {
                        return true;
                    }
                    break;
                case UpgradeType.Damage:
                    if (UpgradeDamage < 2)
                    {
                        return true;
                    }
                    break;
                case UpgradeType.ROF:
                    if (UpgradeROF < 2)
                    {
                        return true;
                    }
                    break;
                case UpgradeType.NumStreams:
                    if (UpgradeNumStreams < 2)
                    {
                        return true;
                    }
                    break;
                case UpgradeType.ClawLen:
                    if (UpgradeClawLen < 2)
                    {
                        return true;
                    }
                    break;
                case UpgradeType.ClawSpeed:
                    if (UpgradeClawSpeed < 2)
                    {
                        return true;
                    }
                    break;
                case UpgradeType.Bomb:
                    if (!Bomb)
                    {
                        return true;
                    }
                    break;
                case UpgradeType.BombRadius:
                    if (UpgradeBombRadius < 2)
                    {
                        return true;
                    }
                    break;
                case UpgradeType.BombDmg:
                    if (UpgradeBombDmg < 2)
                    {
                        return true;
                    }
                    break;
                case UpgradeType.Lives:
                    if (Lives < 3)
                    {
                        return true;
                    }
                    break;
            }
            return false;
        }

        /// <summary>
        /// Mirrors the caps that Upgrade enforces, so a true result here means Upgrade will apply
        /// that type.
        /// </summary>
        public bool CanUpgrade(UpgradeType type)
        {
            switch (type)
            {
                case UpgradeType.HP:
                    if (UpgradeHP < 3)
                    {
                        return true;
                    }
                    break;
                case UpgradeType.Speed:
                    if (UpgradeSpeed < 3)
                    {
                        return true;
                    }
                    break;
                case UpgradeType.Damage:
                    if (UpgradeDamage < 3)
                    {
                        return true;
                    }
                    break;
                case UpgradeType.ROF:
                    if (UpgradeROF < 3)
                    {
                        return true;
                    }
                    break;
                case UpgradeType.NumStreams:
                    if (UpgradeNumStreams < 3)
                    {
                        return true;
                    }
                    break;
                case UpgradeType.ClawLen:
                    if (UpgradeClawLen < 3)
                    {
                        return true;
                    }
                    break;
                case UpgradeType.ClawSpeed:
                    if (UpgradeClawSpeed < 3)
                    {
                        return true;
                    }
                    break;
                case UpgradeType.Bomb:
                    if (!Bomb)
                    {
                        return true;
                    }
                    break;
                case UpgradeType.BombRadius:
                    if (UpgradeBombRadius < 3)
                    {
                        return true;
                    }
                    break;
                case UpgradeType.BombDmg:
                    if (UpgradeBombDmg < 3)
                    {
                        return true;
                    }
                    break;
                case UpgradeType.Lives:
                    if (Lives < 3)
                    {
                        return true;
                    }
                    break;
            }
            return false;
        }

        /// <summary>
        /// Bomb reports 0 or 1. Lives reports the life count itself, which starts at 1, not a count
        /// of purchases.
        /// </summary>
        public int GetUpgradeCount(UpgradeType type)
        {
            switch (type)
            {
                case UpgradeType.HP:
                    return UpgradeHP;
                case UpgradeType.Speed:
                    return UpgradeSpeed;
                case UpgradeType.Damage:
                    return UpgradeDamage;
                case UpgradeType.ROF:
                    return UpgradeROF;
                case UpgradeType.NumStreams:
                    return UpgradeNumStreams;
                case UpgradeType.ClawLen:
                    return UpgradeClawLen;
                case UpgradeType.ClawSpeed:
                    return UpgradeClawSpeed;
                case UpgradeType.Bomb:
                    if (Bomb)
                        return 1;
                    else
                        return 0;
                case UpgradeType.BombRadius:
                    return UpgradeBombRadius;
                case UpgradeType.BombDmg:
                    return UpgradeBombDmg;
                case UpgradeType.Lives:
                    return Lives;
            }
            return 0;
        }

        /// <summary>
        /// Builds a level label such as "2/3". Bomb shows out of 1. Lives shows the current life
        /// count, so a new bot reads "1/3".
        /// </summary>
        public string GetUpgradeBoxText(UpgradeType type)
        {
            switch (type)
            {
                case UpgradeType.HP:
                    return UpgradeHP + "/3";
                case UpgradeType.Speed:
                    return UpgradeSpeed + "/3";
                case UpgradeType.Damage:
                    return UpgradeDamage + "/3";
                case UpgradeType.ROF:
                    return UpgradeROF + "/3";
                case UpgradeType.NumStreams:
                    return UpgradeNumStreams + "/3";
                case UpgradeType.ClawLen:
                    return UpgradeClawLen + "/3";
                case UpgradeType.ClawSpeed:
                    return UpgradeClawSpeed + "/3";
                case UpgradeType.Bomb:
                    if (Bomb)
                        return "1/1";
                    else
                        return "0/1";
                case UpgradeType.BombRadius:
                    return UpgradeBombRadius + "/3";
                case UpgradeType.BombDmg:
                    return UpgradeBombDmg + "/3";
                case UpgradeType.Lives:
                    return Lives + "/3";
            }
            return "";
        }

        public string GetUpgradeText(UpgradeType type)
        {
            switch (type)
            {
                case UpgradeType.HP:
                    return "Increase the amount of damage the hull can withstand";
                case UpgradeType.Speed:
                    return "Increase the speed and manueverability of the nanobot";                    
                case UpgradeType.Damage:
                    return "Increase the raw damage output of the nanobot weapons";
                case UpgradeType.ROF:
                    return "Increase the Rate of Fire of the nanobot weapons";
                case UpgradeType.NumStreams:
                    return "Increase the number of stream outputs of the nanobot weapons";
                case UpgradeType.ClawLen:
                    return "Increase the reach of the nanobot claw";
                case UpgradeType.ClawSpeed:
                    return "Increase the speed of the nanobot claw";
                case UpgradeType.Bomb:
                    return "Install a bomb conversion unit on the nanobot. Hold to charge bomb, release to let fly!";                    
                case UpgradeType.BombRadius:
                    return "Increase the radius of the bomb explosion";
                case UpgradeType.BombDmg:
                    return "Increase the damage of the bomb explosion";
                case UpgradeType.Lives:
                    return "Extra Nanobots if one is destroyed";
            }
            return "";
        }

        /// <summary>
        /// Most upgrades cost 1000 times the next level, for example 1000, 2000, then 3000. Claw
        /// upgrades cost half that: 500, 1000, 1500. Bomb and Lives have flat prices.
        /// </summary>
        public int GetCost(UpgradeType type)
        {
            switch (type)
            {
                case UpgradeType.HP:
                    return 1000 * (UpgradeHP + 1);
                case UpgradeType.Speed:
                    return 1000 * (UpgradeSpeed + 1);
                case UpgradeType.Damage:
                    return 1000 * (UpgradeDamage + 1);
                case UpgradeType.ROF:
                    return 1000 * (UpgradeROF + 1);
                case UpgradeType.NumStreams:
                    return 1000 * (UpgradeNumStreams + 1);
                case UpgradeType.ClawLen:
                    return 500 * (UpgradeClawLen + 1);
                case UpgradeType.ClawSpeed:
                    return 500 * (UpgradeClawSpeed + 1);
                case UpgradeType.Bomb:
                    return 2000;
                case UpgradeType.BombRadius:
                    return 1000 * (UpgradeBombRadius + 1);
                case UpgradeType.BombDmg:
                    return 1000 * (UpgradeBombDmg + 1);
                case UpgradeType.Lives:
                    return 10000;
            }
            return 0;
        }

        /// <summary>
        /// amt is measured in tenths of BombDmg. Example: BombDmg 20 and amt 3 add
        /// Math.Round(20*0.3), which is 6. Math.Round uses its default midpoint rule, and the total
        /// is capped at BombDmg.
        /// </summary>
        public void FillBombMeter(int amt)
        {
            availBombDamage += (int)Math.Round(BombDmg * (amt / 10.0f));
            if (availBombDamage > BombDmg)
            {
                availBombDamage = BombDmg;
            }
        }

        /// <summary>
        /// Adds one step only when ChargeTimer has run out, then restarts the timer, so charging
        /// advances at most once per 0.1 seconds. Each step adds amt tenths of availBombDamage.
        /// Example: with 20 available and amt 2, each step adds 4, so five steps fill it. This
        /// depends on Update counting ChargeTimer down.
        /// </summary>
        public void ChargeBomb(int amt)
        {
            if (ChargeTimer <= TimeSpan.Zero)
            {
                ChargeTimer = TimeSpan.FromSeconds(ChargeTime);
                curBombDamage += (int)Math.Round(availBombDamage * (amt / 10.0f));
                if (curBombDamage > availBombDamage)
                {
                    curBombDamage = availBombDamage;
                }
            }
        }

        #endregion
    }
}
