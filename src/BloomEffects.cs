/*
 * Names bloom effect triggers, with None as the default zero value.
 */
namespace BioShooter
{
    public enum BloomEffects
    {
        None,
        BombExplode,
        PlayerHit,
        EndLevel
    }
}
