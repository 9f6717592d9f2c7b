/*
 * Wave layouts by shape, plus boss waves; None is zero.
 */
namespace BioShooter
{
    public enum EnemyWaveType
    {
        None,
        Random,
        HLine,
        VLine,
        X,
        Block,
        S,
        Boss,
        MiniBoss
    }
}
