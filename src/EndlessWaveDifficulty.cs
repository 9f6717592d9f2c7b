/*
 * Seven difficulty steps for endless waves, ordered from Simple to Insane.
 */
namespace BioShooter
{
    public enum EndlessWaveDifficulty
    {
        Simple,
        Easy,
        Medium,
        Hard,
        Tough,
        Crazy,
        Insane
    }
}
