/*
 * Offers CANopenSafetySlaveDeviceEditor for the connectors that
 * ConfigHelper.IsCANDeviceSafetyConnector accepts, scoring such a connector 100 and any other
 * connector -1.
 */
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety
{
    /// <summary>The editor of a CANopen-Safety local device's safety connector (ConfigHelper.IsCANDeviceSafetyConnector): CANopenSafetySlaveDeviceEditor.</summary>
    [TypeGuid("{5C0A7E22-9B3D-4E8F-A1C6-2D7B8E9F0A1A}")]
    public class CANopenSafetySlaveDeviceEditorFactory : IConnectorEditorFactory
    {
        public int GetMatch(IDeviceObject deviceObject, IConnector connector)
        {
            return ConfigHelper.IsCANDeviceSafetyConnector(connector) ? 100 : -1;
        }

        public IConnectorEditor Create(IDeviceObject deviceObject, IConnector connector, HideParameterDelegate paramFilter)
        {
            // Each call gives a fresh editor, and the device, connector and parameter filter are
            // not passed on to it.
            return new CANopenSafetySlaveDeviceEditor();
        }
    }
}
