using PELTELOR.ElreVia.Core;

namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>The platform services that the visual elements use.</summary>
    internal static class APEnvironment
    {
        internal static IEngine Engine => SystemInstances.Engine;
    }
}
