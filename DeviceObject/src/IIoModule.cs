using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// A module of the device tree: a connector of a device.
    /// </summary>
    [ReleasedInterface]
    public interface IIoModule
    {
        bool IsConnector { get; }

        IIoModuleEditorHelper CreateEditorHelper();
    }
}
