/*
 * Fade direction; None is last, so the default value is FadeIn.
 */
namespace BioShooter
{
    public enum FadeMode
    {
        FadeIn,
        FadeOut,
        None
    }
}
