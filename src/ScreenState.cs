/*
 * Screen lifecycle stages: transitioning on, active, transitioning off, then hidden.
 */
namespace BioShooter
{
    public enum ScreenState
    {
        TransitionOn,
        Active,
        TransitionOff,
        Hidden
    }
}
