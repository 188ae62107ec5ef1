// Stand-in for the code protection's start-up call, which can't be had here.
// It does nothing, so the program's own code runs as it would after it.
namespace AppBootstrapper
{
    /// <summary>
    /// Stand-in for the protection's start-up call.
    /// </summary>
    internal static class BootstrapStarter
    {
        /// <summary>
        /// Called first by StartupProgram.Main and SqliteCommandRunner.InitializeDependencies.
        /// </summary>
        public static void Start()
        {
        }
    }
}
