using System.Windows.Forms;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorJ1939
{
    /// <summary>
    /// The J1939 control of a device's status page: each J1939 connector of the device with the
    /// values of its parameters, read from the editor frame that it is made for.
    /// </summary>
    public class J1939StatusControl : UserControl
    {
        public J1939StatusControl(IConnectorEditorFrame frame)
        {
            Width = 480;
            Height = 160;
            ListView values = new ListView { View = View.Details, Dock = DockStyle.Fill, FullRowSelect = true };
            foreach (string stColumn in new[] { "Connector", "Parameter", "Value", "Unit" })
                values.Columns.Add(stColumn, 110);
            IDeviceObject device = frame?.GetAssociatedDeviceObject(false);
            if (device != null)
            {
                foreach (IConnector connector in device.Connectors)
                {
                    if (connector.ModuleType != J1939Constants.DEVICE_TYPE)
                        continue;
                    foreach (IParameter parameter in connector.HostParameterSet)
                        values.Items.Add(new ListViewItem(new[] { connector.VisibleInterfaceName, parameter.VisibleName, parameter.Value, parameter.Unit }));
                }
            }
            Controls.Add(values);
        }
    }
}
