/*
 * Lists the twelve actions a boss script event can name, from movement and shooting to spawning
 * boss parts.
 */
namespace BioShooter 
{
    public enum BossScriptEventType
    {
        ChargePlayer,
        MoveDestination,
        Spin,
        ShootSingleBullet,
        ShootManyBullets,
        SpawnEnemy,
        SwitchColor,
        SpinShoot,
        SpawnBossPartCircle,
        SpawnBossPartTether,
        SpawnBossPartDart,
        SpawnBossPartSwarm
    }
}
