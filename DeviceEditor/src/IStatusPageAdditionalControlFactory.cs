using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditor
{
    /// <summary>
    /// Adds a control to the status page of the connectors it matches; a plug-in class with a [TypeGuid].
    /// </summary>
    [ReleasedInterface]
    public interface IStatusPageAdditionalControlFactory
    {
        bool GetMatch(IDeviceObject deviceObject, IConnector connector);

        IStatusPageAdditionalControl GetAddtionalControl(IDeviceObject deviceObject, IConnector connector);
    }
}
