/*
 * Eleven enemy behaviour kinds; Normal is the default zero value.
 */
namespace BioShooter
{
    public enum EnemyType
    {
        Normal,
        Shooter,
        SinCurve,
        Seeker,
        Kamakazi,
        Divide,
        SpinShooter,
        ColorSwitch,
        DeadDivide,
        Shield,
        Tiny,
    }
}
