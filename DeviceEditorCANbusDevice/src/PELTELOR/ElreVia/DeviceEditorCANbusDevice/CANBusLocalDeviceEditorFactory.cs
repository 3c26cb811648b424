/*
 * Offers CANBusLocalDeviceEditor for the connectors that ConfigHelper.IsCANDeviceConnector
 * accepts: GetMatch scores the connector, and Create returns a new, empty editor.
 */
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice
{
    /// <summary>The editor of a CANopen local device's connector (ConfigHelper.IsCANDeviceConnector): CANBusLocalDeviceEditor.</summary>
    [TypeGuid("{5C0A7E21-9B3D-4E8F-A1C6-2D7B8E9F0A17}")]
    public class CANBusLocalDeviceEditorFactory : IConnectorEditorFactory
    {
        public int GetMatch(IDeviceObject deviceObject, IConnector connector)
        {
            return ConfigHelper.IsCANDeviceConnector(connector) ? 100 : -1;
        }

        public IConnectorEditor Create(IDeviceObject deviceObject, IConnector connector, HideParameterDelegate paramFilter)
        {
            // Each call gives a fresh editor, and the device, connector and parameter filter are
            // not passed on to it.
            return new CANBusLocalDeviceEditor();
        }
    }
}
