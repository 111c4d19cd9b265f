// Stand-in for the Xbox Live services of XNA 4.0 (sign-in and marketplace), which MonoGame does
// not have: the GamerServices, Net and Storage namespaces that the game imports, with only the
// members it uses. It is no marketplace: the game always runs as the unpaid trial.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Origin.Tests")]

namespace Microsoft.Xna.Framework.GamerServices
{
    /// <summary>A plain game component; there are no services to start.</summary>
    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game)
            : base(game)
        {
        }
    }

    public static class Guide
    {
        /// <summary>
        /// The game is never bought here, so it stays in trial mode. Only a test's own call may
        /// set it, to reach what a purchase unlocks.
        /// </summary>
        public static bool IsTrialMode { get; internal set; } = true;
    }
}

namespace Microsoft.Xna.Framework.Net
{
}

namespace Microsoft.Xna.Framework.Storage
{
}
