/*
 * Six claw states, from Retract through Deploy; Retract is the default.
 */
namespace BioShooter
{
    public enum ClawState
    {
        Retract,
        Shut,
        Open,
        Grab,
        Charge,
        Deploy
    }
}
