// Stand-in for the Xbox sign-in and marketplace service (Microsoft.Xna.Framework.GamerServices),
// which MonoGame does not have. Nobody is signed in, the game stays in trial mode (unpaid), and a
// marketplace call changes nothing. Only a test's own call can set full mode.
namespace Microsoft.Xna.Framework.GamerServices
{
    public static class Guide
    {
        /// <summary>
        /// True (unpaid) unless a test sets it; nothing in the game can set it.
        /// </summary>
        public static bool IsTrialMode { get; internal set; } = true;

        /// <summary>
        /// The marketplace cannot be reached here, so the game stays unpaid.
        /// </summary>
        public static void ShowMarketplace(PlayerIndex player)
        {
        }
    }

    public class Gamer
    {
        /// <summary>
        /// Nobody is signed in on any pad.
        /// </summary>
        public static SignedInGamerCollection SignedInGamers = new SignedInGamerCollection();
    }

    public class SignedInGamerCollection
    {
        public Gamer this[PlayerIndex index]
        {
            get { return null; }
        }
    }
}

namespace Microsoft.Xna.Framework.Storage
{
}

namespace MathLibraries
{
}
