// Stand-in for the IDE platform: receives what the licensing layer finds while the plug-in cache is built.
namespace PELTELOR.ElreVia.Core.Licensing
{
    public interface ILicensingInitializationReporter
    {
        /// <summary>A plug-in needs a licence scheme that the licensing layer does not know.</summary>
        void ReportUnknownLicenseScheme(string stLicenseScheme);
    }
}
