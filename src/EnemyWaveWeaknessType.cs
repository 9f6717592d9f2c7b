/*
 * Single colours, the six two-colour pairs, and Random for wave weakness.
 */
namespace BioShooter
{
    public enum EnemyWaveWeaknessType
    {
        Red,
        Blue,
        Green,
        Yellow,
        RedBlue,
        RedGreen,
        RedYellow,
        BlueGreen,
        BlueYellow,
        GreenYellow,
        Random
    }
}
