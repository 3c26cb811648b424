/*
 * Opens the generic device editor on a newly added controller and checks its pages, what they
 * show, and how an edit in a parameter grid reaches the device. Open goes through the editor views
 * and casts to GenericDeviceEditor. Row finds a parameter row by name in a page's single grid. An
 * accepted value reaches the device and raises the editor's ParameterChanged and the object
 * manager's ObjectModified. A value out of range is reported as an error and leaves the cell
 * showing the stored value.
 */
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;
using Xunit;

namespace ElreVia.Tests.Devices
{
    /// <summary>The generic device editor as the window opens it on a device of the project.</summary>
    public class DeviceEditorTests
    {
        private static GenericDeviceEditor Open(DeviceObject device)
        {
            return (GenericDeviceEditor)EditorViews.Open(device.MetaObject.ProjectHandle, device.MetaObject.ObjectGuid);
        }

        private static DataGridViewRow Row(IEditorPage page, string stName)
        {
            // Single assumes the page holds exactly one DataGridView and that each parameter name
            // appears once.
            DataGridView grid = page.Control.Controls.OfType<DataGridView>().Single();
            return grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Name"].Value == stName);
        }

        [Fact]
        public void EditorShowsConnectorsAndParametersAndPassesOnAChangedValue()
        {
            Devices.Messages messages = Devices.Messages.Install();
            DeviceObject device = Devices.Add("\"Demo Controller\"");
            GenericDeviceEditor editor = Open(device);
            Assert.Equal(new[] { "Overview", "Device parameters", "Communication Settings", "PLC Settings", "Users and Groups", "Log", "Ethernet" }, editor.Pages.Select(p => p.PageName));
            ListView connectors = editor.Pages[0].Control.Controls.OfType<ListView>().Single();
            // Sub-item 3 of the connector row carries the interface name.
            Assert.Equal("Common.Ethernet", connectors.Items[0].SubItems[3].Text);
            Assert.Equal("[192, 168, 0, 10]", Row(editor.Pages[6], "IPAddress").Cells["Value"].Value);

            ParameterChangedEventArgs changed = null;
            ObjectModifiedEventArgs modified = null;
            editor.ParameterChanged += (s, e) => changed = e;
            ObjectModifiedEventHandler onModified = (s, e) => modified = e;
            // The object manager outlives the test, so the handler is removed in the finally block
            // before any assertion can fail.
            SystemInstances.ObjectMgr.ObjectModified += onModified;
            try
            {
                Row(editor.Pages[1], "CycleTime").Cells["Value"].Value = "20";
            }
            finally
            {
                SystemInstances.ObjectMgr.ObjectModified -= onModified;
            }
            Assert.Equal("20", device.DeviceParameterSet.GetParameter(1).Value);
            // CycleTime belongs to the device parameter set rather than to a connector, so the
            // event carries the special DeviceParameterSetConnectorId.
            Assert.Equal(DeviceObject.DeviceParameterSetConnectorId, changed.ConnectorId);
            // The editor passes itself as the modification hint.
            Assert.Same(editor, modified.Hint);
            Assert.Empty(messages.Errors);
        }

        [Fact]
        public void RefusedValueIsReportedAndTheCellShowsTheParameterAgain()
        {
            Devices.Messages messages = Devices.Messages.Install();
            DeviceObject device = Devices.Add("\"Demo Controller\"");
            GenericDeviceEditor editor = Open(device);
            bool bChanged = false;
            editor.ParameterChanged += (s, e) => bChanged = true;
            DataGridViewRow row = Row(editor.Pages[1], "CycleTime");
            row.Cells["Value"].Value = "5000";
            Assert.Equal("The parameter 'CycleTime' takes values from 1 to 1000.", messages.Errors.Single());
            // 5000 is outside 1 to 1000, so the cell goes back to the stored default of 10.
            Assert.Equal("10", row.Cells["Value"].Value);
            Assert.False(bChanged);
            Assert.True(Row(editor.Pages[1], "SerialNumber").Cells["Value"].ReadOnly);
        }
    }
}
