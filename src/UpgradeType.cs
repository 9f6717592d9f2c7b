/*
 * Eleven upgrade kinds, from Speed through the three bomb values.
 */
namespace BioShooter
{
    public enum UpgradeType
    {
        Speed,
        Lives,
        HP,
        Damage,
        ROF,
        NumStreams,
        ClawLen,
        ClawSpeed,
        Bomb,
        BombRadius,
        BombDmg
    }
}
