using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorASInterface
{
    /// <summary>
    /// The system instance that keeps the ASi addresses of the project's slaves in order.
    /// </summary>
    public interface IASiAddressManagerFactory
    {
        IDeviceManager DeviceManager { get; }
    }
}
