/*
 * Adds a J1939 control to the device status page. The factory accepts a connector whose module
 * type equals the J1939 device type and returns a page object. That page stores a connector id and
 * an editor frame set through its properties, and builds a J1939StatusControl around the stored
 * frame.
 */
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceEditorJ1939;

namespace DeviceEditorJ1939.StatusControl
{
    [TypeGuid("{5E28FC7D-FB0D-4345-9E25-127D39388436}")]
    public class J1939StatusPageFactory : PELTELOR.ElreVia.DeviceEditor.IStatusPageAdditionalControlFactory
    {
        #region IStatusPageAdditionalControlFactory Members

        public bool GetMatch(IDeviceObject deviceObject, IConnector connector)
        {
            // Only the connector's module type decides the match; the device object is ignored.
            if (connector.ModuleType == J1939Constants.DEVICE_TYPE)
            {
                return true;
            }
            return false;
        }

        public IStatusPageAdditionalControl GetAddtionalControl(IDeviceObject deviceObject, IConnector connector)
        {
            // Each call returns a fresh page with ConnectorId 0 and a null frame until those
            // properties are set.
            return new J1939StatusPage();
        }

        #endregion
    }

    public class J1939StatusPage : PELTELOR.ElreVia.DeviceEditor.IStatusPageAdditionalControl
    {
        private IConnectorEditorFrame _ParentFrame = null;
        private int _ConnectorId;

        #region IStatusPageAdditionalControl Members

        public int ConnectorId
        {
            get
            {
                return this._ConnectorId;
            }
            set
            {
                this._ConnectorId = value;
            }
        }

        public IConnectorEditorFrame ConnectorEditorFrame
        {
            get
            {
                return this._ParentFrame;
            }
            set
            {
                this._ParentFrame = value;
            }
        }

        public System.Windows.Forms.UserControl GetControl()
        {
            // Builds a new control on every call from the frame held at that moment, passing null
            // if ConnectorEditorFrame was never assigned.
            return new J1939StatusControl(this._ParentFrame);
        }
        #endregion
    }
}
