using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditor
{
    /// <summary>
    /// Makes connector editors; a plug-in class with a [TypeGuid]. For each connector the device
    /// editor takes the factory with the highest match.
    /// </summary>
    [ReleasedInterface]
    public interface IConnectorEditorFactory
    {
        /// <summary>How well the factory fits the connector; a negative value declines it.</summary>
        int GetMatch(IDeviceObject deviceObject, IConnector connector);

        IConnectorEditor Create(IDeviceObject deviceObject, IConnector connector, HideParameterDelegate paramFilter);
    }
}
