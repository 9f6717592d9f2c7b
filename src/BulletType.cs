/*
 * Four coloured shot types plus enemy normal and seeking shots, each mapped to a texture by
 * Bullet.
 */
namespace BioShooter
{
    public enum BulletType
    {
        Red,
        Blue,
        Green,
        Yellow,
        EnemyNormal,
        EnemySeeking,
    }
}
