// Stand-in for the SandDock docking library: its product activation. The stand-in knows no valid
// licence key, so no key activates it; the docking that the program uses works unactivated.
namespace TD.SandDock
{
    public static class SandDockManager
    {
        /// <summary>Whether a licence key activated the library: never in the stand-in.</summary>
        public static bool Activated { get; private set; }

        public static void ActivateProduct(string licenseKey)
        {
            Activated = false;
        }
    }
}
