// The strings of the feature-settings profiles, read from Resources.resx.
using System.Globalization;
using System.Resources;

namespace PELTELOR.ElreVia.DefaultFeatureSettingsProfiles.Properties
{
    internal class Resources
    {
        private static ResourceManager s_resourceMan;

        internal static ResourceManager ResourceManager => s_resourceMan ?? (s_resourceMan = new ResourceManager("PELTELOR.ElreVia.DefaultFeatureSettingsProfiles.Properties.Resources", typeof(Resources).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string Standard_Name => ResourceManager.GetString("Standard_Name", Culture);

        internal static string Standard_Description => ResourceManager.GetString("Standard_Description", Culture);

        internal static string Professional_Name => ResourceManager.GetString("Professional_Name", Culture);

        internal static string Professional_Description => ResourceManager.GetString("Professional_Description", Culture);
    }
}
