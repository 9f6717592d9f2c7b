/*
 * Four powerup kinds; Life is the default zero value.
 */
namespace BioShooter
{
    public enum PowerupType
    {
        Life,
        Damage,
        Rate,
        Super
    }
}
