using PELTELOR.ElreVia.Core;

namespace PELTELOR.ElreVia.CrossReferenceView
{
    /// <summary>The platform services that the cross-reference commands use.</summary>
    internal static class APEnvironment
    {
        public static IEngine Engine => SystemInstances.Engine;
    }
}
