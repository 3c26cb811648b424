using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Device;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>The identification of a module: its device's, with the module's id.</summary>
    [ReleasedInterface]
    public interface IModuleIdentification : IDeviceIdentification
    {
        string ModuleId { get; }
    }
}
