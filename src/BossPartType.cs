/*
 * Names the four kinds of boss part: circle, tether, dart, swarm.
 */
namespace BioShooter
{
    public enum BossPartType
    {
        Circle,
        Tether,
        Dart,
        Swarm
    }
}
