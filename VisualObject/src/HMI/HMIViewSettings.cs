using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>The view settings of an HMI client.</summary>
    [TypeGuid("{5C1E8B33-2A47-4D90-8F6B-C3D17E0A9B42}")]
    [StorageVersion("3.4.3.0")]
    public class HMIViewSettings : GenericObject2, ICommonVisualizationClientViewSettings
    {
    }
}
