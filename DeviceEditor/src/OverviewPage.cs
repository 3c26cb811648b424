/*
 * Builds a read-only overview page from a device object: a multiline text box with the
 * description's name, vendor, order number, description and identification, and below it a list
 * with one row per connector.
 */
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditor
{
    /// <summary>
    /// The first page of the device editor: what the description tells about the device, and its
    /// connectors.
    /// </summary>
    internal class OverviewPage : UserControl, IEditorPage
    {
        internal OverviewPage(IDeviceObject device)
        {
            TextBox info = new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Top, Height = 90 };
            // A multiline TextBox breaks lines at "\r\n", so the fields are joined with that.
            info.Text = string.Join("\r\n", new[]
            {
                "Name: " + device.DeviceInfo.Name,
                "Vendor: " + device.DeviceInfo.Vendor,
                "Order number: " + device.DeviceInfo.OrderNumber,
                "Description: " + device.DeviceInfo.Description,
                "Type, id, version: " + device.DeviceIdentification,
            });
            Connectors = new ListView { View = View.Details, Dock = DockStyle.Fill, FullRowSelect = true };
            // Six columns, 110 pixels wide; each item's values below must keep this order.
            foreach (string stColumn in new[] { "Id", "Connector", "Role", "Interface", "Module type", "Parameters" })
                Connectors.Columns.Add(stColumn, 110);
            foreach (IConnector connector in device.Connectors)
            {
                Connectors.Items.Add(new ListViewItem(new[]
                {
                    connector.ConnectorId.ToString(), connector.VisibleInterfaceName, connector.ConnectorRole.ToString(),
                    connector.Interface, connector.ModuleType.ToString(), connector.HostParameterSet.Count.ToString()
                }));
            }
            // The list is added before the text box, so the top-docked box is laid out first and
            // the list fills what is left.
            Controls.Add(Connectors);
            Controls.Add(info);
        }

        internal ListView Connectors { get; }

        public string PageName => "Overview";

        public Icon Icon => null;

        public Control Control => this;
    }
}
