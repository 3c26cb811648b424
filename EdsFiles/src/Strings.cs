/*
 * Serves the part's message texts from an embedded resource set, making one resource manager on
 * first use and reusing it for every later lookup.
 */
namespace PELTELOR.ElreVia.EdsFiles
{
    /// <summary>
    /// The part's resource strings (Strings.resx).
    /// </summary>
    internal class Strings
    {
        /// <summary>
        /// Null until ResourceManager is first read; afterwards it holds the one shared instance.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("PELTELOR.ElreVia.EdsFiles.Strings", typeof(Strings).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// Each text is looked up anew at every read, in the current UI culture.
        /// </summary>
        internal static string ExceptionNoCANopenDevdesc => ResourceManager.GetString("ExceptionNoCANopenDevdesc");

        internal static string ExceptionInvalidDeviceVersion => ResourceManager.GetString("ExceptionInvalidDeviceVersion");

        internal static string ExceptionInvalidNrOfSuppObj => ResourceManager.GetString("ExceptionInvalidNrOfSuppObj");
    }
}
