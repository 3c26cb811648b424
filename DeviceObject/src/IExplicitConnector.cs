using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// A connector of a device that the project shows as an object of its own, below its device,
    /// with the devices plugged into it below it.
    /// </summary>
    public interface IExplicitConnector : IObject
    {
        int ModuleType { get; }

        IParameterSet HostParameterSet { get; }

        /// <summary>The device that the connector belongs to.</summary>
        IDeviceObject GetDeviceObject();
    }
}
