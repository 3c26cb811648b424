/*
 * Exposes the plug-in's command texts as static properties. Each property passes its own name
 * through nameof to Get, so the resource key always matches the property name, and renaming a
 * property changes the key it looks up.
 */
using PELTELOR.ElreVia.Core;

namespace PELTELOR.ElreVia.CrossReferenceView
{
    /// <summary>The strings of this plug-in (Strings.resources).</summary>
    internal static class Strings
    {
        private static string Get(string stName) => SystemInstances.Engine.ResourceManager.GetString(typeof(Strings), stName);

        public static string BrowseCallTreeCommandName => Get(nameof(BrowseCallTreeCommandName));
        public static string BrowseCallTreeCommandDescription => Get(nameof(BrowseCallTreeCommandDescription));
        /// <summary>
        /// The browse commands fill this through string.Format, with the selected declaration as
        /// the only argument {0}.
        /// </summary>
        public static string BrowseCrossReferencesCommandTemplate => Get(nameof(BrowseCrossReferencesCommandTemplate));
        public static string BrowseCrossReferencesCommandName => Get(nameof(BrowseCrossReferencesCommandName));
        public static string BrowseCrossReferencesCommandDescription => Get(nameof(BrowseCrossReferencesCommandDescription));
        public static string BrowseDeclarationCrossReferencesCommandName => Get(nameof(BrowseDeclarationCrossReferencesCommandName));
        public static string BrowseDeclarationCrossReferencesCommandDescription => Get(nameof(BrowseDeclarationCrossReferencesCommandDescription));
        public static string BrowsingCommandCategory => Get(nameof(BrowsingCommandCategory));
    }
}
