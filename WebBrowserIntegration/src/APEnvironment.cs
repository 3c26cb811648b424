using PELTELOR.ElreVia.Core;

namespace PELTELOR.ELREVIA.WebBrowserIntegration
{
    /// <summary>The platform services that the web browser integration uses.</summary>
    internal static class APEnvironment
    {
        internal static IEngine Engine => SystemInstances.Engine;
    }
}
