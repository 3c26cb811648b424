/*
 * Supplies the plug-in's user-visible texts from this assembly's Strings resources. Each property
 * looks up its own name through one shared ResourceManager, which is created on the first lookup,
 * in whatever culture Culture is set to.
 */
namespace PELTELOR.ElreVia.AutoDeclare
{
    /// <summary>The plug-in's strings (Strings.resx), as the resource designer gives them.</summary>
    internal class Strings
    {
        private static System.Resources.ResourceManager s_resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The manager is created only on the first access and is reused for every later
                // lookup. Its base name must match the name of the embedded resource.
                if (s_resourceMan == null)
                    s_resourceMan = new System.Resources.ResourceManager("PELTELOR.ElreVia.AutoDeclare.Strings", typeof(Strings).Assembly);
                return s_resourceMan;
            }
        }

        /// <summary>
        /// When left null, ResourceManager looks up each text in the current UI culture.
        /// </summary>
        internal static System.Globalization.CultureInfo Culture { get; set; }

        /// <summary>
        /// Returns null when the resources hold no entry of that name.
        /// </summary>
        private static string Get(string stName) => ResourceManager.GetString(stName, Culture);

        internal static string CreateObject => Get("CreateObject");

        internal static string AutoDeclareSmartTagName => Get("AutoDeclareSmartTagName");

        internal static string AutoDeclareCommandName => Get("AutoDeclareCommandName");

        internal static string AutoDeclareCommandDescription => Get("AutoDeclareCommandDescription");

        internal static string AlreadyDeclared => Get("AlreadyDeclared");

        internal static string NoObjectSelected => Get("NoObjectSelected");

        internal static string NoDeclarations => Get("NoDeclarations");

        internal static string UnknownScope => Get("UnknownScope");

        internal static string UnknownObject => Get("UnknownObject");

        internal static string Declared => Get("Declared");

        internal static string DialogCaption => Get("DialogCaption");
    }
}
