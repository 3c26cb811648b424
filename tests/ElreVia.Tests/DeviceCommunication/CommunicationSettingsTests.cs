using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using ElreVia.OnlineStandIn;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.OnlineManager;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.DeviceCommunicationEditor;
using PELTELOR.ElreVia.DeviceEditor;
using Xunit;

namespace ElreVia.Tests.DeviceCommunication
{
    /// <summary>The communication settings page of the device communication editor, opened on a controller device of a project, over the controller stand-in with two controllers behind its gateway.</summary>
    [Collection("Options")]
    public class CommunicationSettingsTests : IDisposable
    {
        private readonly Process _controller;
        private readonly ClassicComPage _page;
        private readonly DeviceObject _device;
        private readonly GatewayNode _gatewayBefore;
        private readonly int _nPort;

        public CommunicationSettingsTests()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            _nPort = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Host.Start();
            // Saved before the test replaces the gateway, so Dispose can put it back.
            _gatewayBefore = OnlineSession.Gateway;
            OnlineSession.Disconnect();
            Host.Batch("online gateway GW-comm localhost " + _nPort);
            _device = Devices.Devices.Add("\"Demo Controller\"");
            GenericDeviceEditor editor = (GenericDeviceEditor)EditorViews.Open(_device.MetaObject.ProjectHandle, _device.MetaObject.ObjectGuid);
            _page = editor.Pages.OfType<ClassicComPage>().Single();
            string stExe = Path.Combine(Launcher.Root, "stubs", "Controller", "bin", "Debug", "ElreViaController.exe");
            _controller = Process.Start(new ProcessStartInfo("mono", "\"" + stExe + "\" --port " + _nPort + " --node PLC_North --node PLC_South") { UseShellExecute = false, RedirectStandardOutput = true });
            _controller.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            OnlineSession.Disconnect();
            // The other online tests share the project: it gets its gateway back, the device loses its active path.
            _device.CommunicationSettings.Address = null;
            // The driver parameters are objects. The port goes through Convert.ToInt64 and is then
            // narrowed to int for SetGateway.
            OnlineSession.SetGateway(_gatewayBefore.Name, (string)_gatewayBefore.DriverParams[OnlineSession.PARAM_ADDRESS], (int)Convert.ToInt64(_gatewayBefore.DriverParams[OnlineSession.PARAM_PORT]));
            _controller.Kill();
        }

        /// <summary>
        /// One string per listed device: its name and the text of its second column, the address.
        /// </summary>
        private string[] Listed() => _page.Devices.Items.Cast<System.Windows.Forms.ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text).ToArray();

        [Fact]
        public void TheScanListsTheControllersAndTheActivePathIsTheOneTheOnlineLayerConnectsTo()
        {
            _page.ScanNetwork();
            Assert.Equal(new[] { "PLC_North 0001.002A", "PLC_South 0001.002B" }, Listed());
            _page.Devices.Items[1].Selected = true;
            // Row 1 is PLC_South, so connecting must reach that node and its address.
            _page.SetActivePath();
            Host.Batch("online connect");
            Assert.Equal("PLC_South", OnlineSession.Device.Name);
            Assert.Equal("0001.002B", OnlineSession.Device.Address.ToString());
        }

        [Fact]
        public void AnActivePathIsOnlySetFromAScanAndNotWhenAHandlerCancelsIt()
        {
            // Before any scan nothing is selected, so only the status changes.
            _page.SetActivePath();
            Assert.Equal("Select a device of the scan first.", _page.Status);
            // Nothing listens on port 1, so the scan fails: the status gets the failure prefix and
            // the list stays empty.
            Host.Batch("online gateway GW-none localhost 1");
            _page.ScanNetwork();
            Assert.StartsWith("The scan failed: ", _page.Status);
            Assert.Empty(_page.Devices.Items);
            Host.Batch("online gateway GW-comm localhost " + _nPort);
            // The handler cancels every change. The status then shows the fixed prefix followed by
            // the message of the exception given to Cancel.
            _page.BeforeActivePathChanged += (s, e) => e.Cancel(new InvalidOperationException("logged in"));
            _page.ScanNetwork();
            _page.Devices.Items[0].Selected = true;
            _page.SetActivePath();
            Assert.Equal("The active path was not changed: logged in", _page.Status);
            Host.Batch("online connect");
            Assert.Equal("PLC_North", OnlineSession.Device.Name);
        }
    }
}
