/*
 * Adapts the CANbus connector editor base to a device connector, passing construction to the base
 * and overriding only reload and save.
 */
using PELTELOR.ElreVia.DeviceEditorCANbus;
using System.Windows.Forms;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorCANbus {
    public class CANopenDeviceConnectorEditor : CANbusConnectorEditorBase {

        public CANopenDeviceConnectorEditor(IDeviceObject deviceObject, IConnector connector, HideParameterDelegate paramFilter)
            : base(deviceObject, connector, paramFilter) {
        }

        public override void Reload() {
            this.GeneralReload(null);
        }

        /// <summary>
        /// This override does nothing, whatever the value of bCommit.
        /// </summary>
        public override void Save(bool bCommit) {
        }
    }
}
