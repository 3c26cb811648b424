// The strings of the branding, read from Strings.resx.
using System.Globalization;
using System.Resources;

namespace PELTELOR.ElreVia.ComposerDedication
{
    internal class Strings
    {
        private static ResourceManager s_resourceMan;

        internal static ResourceManager ResourceManager => s_resourceMan ?? (s_resourceMan = new ResourceManager("PELTELOR.ElreVia.ComposerDedication.Strings", typeof(Strings).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string Frame_Caption => ResourceManager.GetString("Frame_Caption", Culture);
    }
}
