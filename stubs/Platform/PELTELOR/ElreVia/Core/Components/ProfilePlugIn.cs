// Stand-in for the IDE platform: one plug-in that a profile names.
namespace PELTELOR.ElreVia.Core.Components
{
    public class ProfilePlugIn
    {
        public ProfilePlugIn(string stAssembly, string stTitle, string stLicenseScheme)
        {
            Name = new PlugInName(stAssembly);
            Title = string.IsNullOrEmpty(stTitle) ? stAssembly : stTitle;
            LicenseScheme = stLicenseScheme;
        }

        public PlugInName Name { get; }

        public string Title { get; }

        /// <summary>Licence scheme the plug-in needs, or null when it needs none.</summary>
        public string LicenseScheme { get; }
    }
}
