using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>A logical device below a device (a safety terminal's logical devices); the devices that belong to it go below it.</summary>
    [TypeGuid("{3D5B8E21-6C4F-4A97-B2E0-91F7A3C6D85B}")]
    [StorageVersion("3.3.0.0")]
    public class LogicalObject : GenericObject2, ILogicalObject
    {
    }
}
