using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using ElreVia.OnlineStandIn;
using LicenseServer;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.DeviceCommunicationEditor;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.OnlineManager;
using Xunit;

namespace ElreVia.Tests.DeviceCommunication
{
    /// <summary>"Edit Licenses..." on a controller device: the licence containers of the controller stand-in, activation refused by the licence server stand-in.</summary>
    [Collection("Options")]
    public class DeviceLicenseTests : IDisposable
    {
        private readonly Process _controller;
        private readonly DeviceObject _device;
        private readonly GatewayNode _gatewayBefore;

        public DeviceLicenseTests()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int nPort = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Host.Start();
            _gatewayBefore = OnlineSession.Gateway;
            OnlineSession.Disconnect();
            Host.Batch("online gateway GW-lic localhost " + nPort);
            _device = Devices.Devices.Add("\"Demo Controller\"");
            string stExe = Path.Combine(Launcher.Root, "stubs", "Controller", "bin", "Debug", "ElreViaController.exe");
            // Each licence is a colon-separated entry whose first field is a dongle from the
            // --dongle list. The asserts show that the three entries for the first dongle yield
            // only the two rows Motion (Ok) and Visu (Expired).
            _controller = Process.Start(new ProcessStartInfo("mono", "\"" + stExe + "\" --port " + nPort + " --dongle 3-1001 --dongle 130-2002"
                + " --license 3-1001:500123:11:Ok:Motion:Acme:http://127.0.0.1:1/ --license 3-1001:500123:11:Expired:Motion"
                + " --license 3-1001:500123:12:Expired:Visu --license 130-2002:500123:13:NotAvailable:Trend") { UseShellExecute = false, RedirectStandardOutput = true });
            _controller.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            OnlineSession.Disconnect();
            _device.CommunicationSettings.Address = null;
            OnlineSession.SetGateway(_gatewayBefore.Name, (string)_gatewayBefore.DriverParams[OnlineSession.PARAM_ADDRESS], (int)Convert.ToInt64(_gatewayBefore.DriverParams[OnlineSession.PARAM_PORT]));
            _controller.Kill();
        }

        /// <summary>
        /// Reads a private field by name through the helper of LicensingTests.
        /// </summary>
        private static T Field<T>(object o, string stName) => Licensing.LicensingTests.Field<T>(o, stName);

        /// <summary>Opens the device's editor in the window, on the page of that type.</summary>
        private static GenericDeviceEditor ShowPage<TPage>(string stDevice)
        {
            // Opens the editor through the batch command and then takes whatever editor view is in
            // front.
            Host.Batch("editor open " + stDevice);
            var editor = (GenericDeviceEditor)SystemInstances.Engine.Frame.EditorViewInFront;
            // Selects the tab at the index of the first page of type TPage. FindIndex gives -1
            // when no page matches.
            Field<TabControl>(editor, "_tabs").SelectedIndex = Array.FindIndex(editor.Pages, p => p is TPage);
            return editor;
        }

        [Fact]
        public void TheLicenceDialogListsTheControllersContainersAndTheLicenceServerRefusesTheActivation()
        {
            // Port 0 lets the server choose its port, which the dialog later reaches through
            // server.Url. The server is disposed once the dialog checks end.
            using (var server = new RefusingLicenseServer(0))
                Licensing.LicensingTests.WithDialog(() =>
                {
                    var command = new ShowLicenseDialogCommand();
                    GenericDeviceEditor editor = ShowPage<PLCOptionsPage>(_device.MetaObject.Name);
                    // With no active path yet, the command is off.
                    Assert.False(command.Enabled);
                    editor.Pages.OfType<ClassicComPage>().Single().ScanNetwork();
                    editor.Pages.OfType<ClassicComPage>().Single().Devices.Items[0].Selected = true;
                    editor.Pages.OfType<ClassicComPage>().Single().SetActivePath();
                    // Setting the active path from the scanned first node enables the command.
                    Assert.True(command.Enabled);
                    Host.Batch("devicecommunication showlicense");
                }, dialog =>
                {
                    ComboBox containers = Field<ComboBox>(dialog, "_containerComboBox");
                    // The containers are listed in the order of the --dongle arguments, with a
                    // "Dongle: " prefix.
                    Assert.Equal(new[] { "Dongle: 3-1001", "Dongle: 130-2002" }, containers.Items.Cast<object>().Select(o => o.ToString()));
                    Assert.Equal(new[] { "Motion (Ok)", "Visu (Expired)" }, Field<TreeTableView>(dialog, "_licenseView").Nodes.Select(n => n.CellValues[0]));
                    // Activate is private, so the test calls it directly instead of pressing a
                    // button.
                    MethodInfo activate = dialog.GetType().GetMethod("Activate", BindingFlags.NonPublic | BindingFlags.Instance);
                    Field<TextBox>(dialog, "_ticketTextBox").Text = "ABCDE-12345";
                    activate.Invoke(dialog, null);
                    // A ticket with two dash-separated groups is rejected as not valid.
                    Assert.StartsWith("The ticket ID is not valid", Field<Label>(dialog, "_statusLabel").Text);
                    Field<TextBox>(dialog, "_ticketTextBox").Text = "ABCDE-12345-FGHIJ-67890-KLMNO";
                    Field<TextBox>(dialog, "_serverTextBox").Text = server.Url;
                    // A five-group ticket reaches the refusing server.
                    activate.Invoke(dialog, null);
                    Assert.Equal("The licences were not activated: " + RefusingLicenseServer.REFUSAL, Field<Label>(dialog, "_statusLabel").Text);
                    containers.SelectedIndex = 1;
                    // Picking the second container swaps the view to that dongle's single licence.
                    Assert.Equal(new[] { "Trend (NotAvailable)" }, Field<TreeTableView>(dialog, "_licenseView").Nodes.Select(n => n.CellValues[0]));
                });
        }
    }
}
