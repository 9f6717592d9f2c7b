/*
 * Top-level game modes; the default value is Play, not Menu.
 */
namespace BioShooter
{
    public enum GameState
    {
        Play,
        Menu,
        PlayCredits
    }
}
