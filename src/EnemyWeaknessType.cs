/*
 * The four colours an enemy can be weak to; Red is zero.
 */
namespace BioShooter
{
    public enum EnemyWeaknessType
    {
        Red,
        Blue,
        Green,
        Yellow
    }
}
