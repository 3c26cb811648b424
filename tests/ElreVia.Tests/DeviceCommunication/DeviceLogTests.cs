using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using ElreVia.OnlineStandIn;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.DeviceCommunicationEditor;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.OnlineManager;
using Xunit;

namespace ElreVia.Tests.DeviceCommunication
{
    /// <summary>The log page of the device communication editor, opened on a controller device, over the controller stand-in serving four log entries.</summary>
    [Collection("Options")]
    public class DeviceLogTests : IDisposable
    {
        private readonly Process _controller;
        private readonly LoggerPage _page;
        private readonly DeviceObject _device;
        private readonly GatewayNode _gatewayBefore;

        public DeviceLogTests()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int nPort = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Host.Start();
            _gatewayBefore = OnlineSession.Gateway;
            OnlineSession.Disconnect();
            Host.Batch("online gateway GW-log localhost " + nPort);
            _device = Devices.Devices.Add("\"Demo Controller\"");
            GenericDeviceEditor editor = (GenericDeviceEditor)EditorViews.Open(_device.MetaObject.ProjectHandle, _device.MetaObject.ObjectGuid);
            _page = editor.Pages.OfType<LoggerPage>().Single();
            string stExe = Path.Combine(Launcher.Root, "stubs", "Controller", "bin", "Debug", "ElreViaController.exe");
            _controller = Process.Start(new ProcessStartInfo("mono", "\"" + stExe + "\" --port " + nPort
                + " --log \"error:CmpApp:Application stopped\" --log \"warning:CmpIoDrv:Bus cycle exceeded\""
                + " --log \"information:CmpApp:Application started\" --log \"debug:CmpApp:Tick\"") { UseShellExecute = false, RedirectStandardOutput = true });
            _controller.StandardOutput.ReadLine();
            // Reading Handle creates the page's window handle if it does not exist yet, so the
            // page has one before any button is clicked.
            Assert.NotEqual(IntPtr.Zero, _page.Handle);
        }

        public void Dispose()
        {
            // The update button is a toggle, and it is switched off before disconnecting.
            Field<ToolStripButton>("_LoggerUpdateButton").Checked = false;
            OnlineSession.Disconnect();
            OnlineSession.SetGateway(_gatewayBefore.Name, (string)_gatewayBefore.DriverParams[OnlineSession.PARAM_ADDRESS], (int)Convert.ToInt64(_gatewayBefore.DriverParams[OnlineSession.PARAM_PORT]));
            _controller.Kill();
        }

        /// <summary>
        /// Reads a private instance field of LoggerPage by name. A renamed field makes GetField
        /// return null, and the call then fails.
        /// </summary>
        private T Field<T>(string stName) => (T)typeof(LoggerPage).GetField(stName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_page);

        /// <summary>
        /// Columns 2 and 3 hold the description and the component.
        /// </summary>
        private string[] Rows() => Field<ListView>("_loggerTreeTableView").Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text + " | " + i.SubItems[3].Text).ToArray();

        [Fact]
        public void TheLogShowsTheControllersEntriesFilteredBySeverityAndComponentAndExportsThem()
        {
            Field<ToolStripButton>("_LoggerUpdateButton").PerformClick();
            // By default the debug entry is hidden, and the other three keep the order in which
            // they were received.
            Assert.Equal(new[] { "Application stopped | CmpApp", "Bus cycle exceeded | CmpIoDrv", "Application started | CmpApp" }, Rows());
            Assert.Equal("1 error(s)", Field<ToolStripButton>("_showErrorsButton").Text);
            Field<ToolStripButton>("_showDebugButton").PerformClick();
            Field<ToolStripButton>("_showErrorsButton").PerformClick();
            // Showing debug and hiding errors drops "Application stopped" and adds "Tick".
            Assert.Equal(new[] { "Bus cycle exceeded | CmpIoDrv", "Application started | CmpApp", "Tick | CmpApp" }, Rows());
            ToolStripComboBox components = Field<ToolStripComboBox>("_cmpIdComboBox");
            components.SelectedItem = components.Items.Cast<object>().Single(c => c.ToString() == "CmpIoDrv");
            // The component filter applies on top of the severity filter, leaving only the warning
            // from CmpIoDrv.
            Assert.Equal(new[] { "Bus cycle exceeded | CmpIoDrv" }, Rows());
            Assert.True(Field<ToolStripButton>("_exportLogEntries").Enabled);
            // GetLoggerEntries is found by reflection on the private model. The asserts show that
            // the export holds only the one row still shown, under the logger name StdLogger.
            LoggerEntries exported = (LoggerEntries)Field<object>("_loggerModel").GetType().GetMethod("GetLoggerEntries").Invoke(Field<object>("_loggerModel"), null);
            Assert.Equal("StdLogger", exported.Logger.name);
            Assert.Equal("warning CmpIoDrv Bus cycle exceeded", string.Join(";", exported.Logger.Entry.Select(e => e.severity + " " + e.component + " " + e.Value)));
        }

        [Fact]
        public void AColumnClickSortsAscendingThenDescendingThenAsRead()
        {
            Field<ToolStripButton>("_LoggerUpdateButton").PerformClick();
            // The column-click handler is called directly with a null sender, and column 2 is the
            // description.
            MethodInfo click = typeof(LoggerPage).GetMethod("_loggerTreeTableView_ColumnClick", BindingFlags.NonPublic | BindingFlags.Instance);
            ColumnClickEventArgs description = new ColumnClickEventArgs(2);
            click.Invoke(_page, new object[] { null, description });
            // First click, ascending by description: "Application started" comes before
            // "Application stopped", which comes before "Bus cycle exceeded".
            Assert.Equal(new[] { "Application started | CmpApp", "Application stopped | CmpApp", "Bus cycle exceeded | CmpIoDrv" }, Rows());
            click.Invoke(_page, new object[] { null, description });
            Assert.Equal(new[] { "Bus cycle exceeded | CmpIoDrv", "Application stopped | CmpApp", "Application started | CmpApp" }, Rows());
            click.Invoke(_page, new object[] { null, description });
            // A third click on the same column returns to the order in which the entries were
            // received.
            Assert.Equal(new[] { "Application stopped | CmpApp", "Bus cycle exceeded | CmpIoDrv", "Application started | CmpApp" }, Rows());
        }

        [Fact]
        public void WithoutAReachableControllerTheLogShowsTheFailureAndNothingToExport()
        {
            // Nothing listens on port 1, so the update fails.
            Host.Batch("online gateway GW-none localhost 1");
            Field<ToolStripButton>("_LoggerUpdateButton").PerformClick();
            string[] rows = Rows();
            Assert.Single(rows);
            Assert.StartsWith("--- Connection to the device failed: ", rows[0]);
            Assert.False(Field<ToolStripButton>("_exportLogEntries").Enabled);
            // After the failure the list holds one failure row, export is off and the update
            // toggle is unchecked.
            Assert.False(Field<ToolStripButton>("_LoggerUpdateButton").Checked);
        }
    }
}
