using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using ElreVia.OnlineStandIn;
using ElreVia.Tests.DeviceEditors;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Ethercat;
using PELTELOR.ElreVia.OnlineManager;
using Xunit;

namespace ElreVia.Tests.Ethercat
{
    /// <summary>The safety logic terminal's page (062's EL6900Project over CoE) against a terminal of the controller stand-in.</summary>
    [Collection("Options")]
    public class SafetyTerminalTests : IDisposable
    {
        private readonly Process _controller;
        private readonly GatewayNode _gatewayBefore;
        private readonly IMessageService _messagesBefore;
        /// <summary>
        /// Collects the errors reported while installed; the tests assert on its Errors list.
        /// </summary>
        private readonly Devices.Devices.Messages _messages;
        private readonly int _nProject;
        private readonly DeviceObject _plc;
        private readonly DeviceObject _terminal;

        public SafetyTerminalTests()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int nPort = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _nProject = Host.PrimaryProject().Handle;
            _messagesBefore = SystemInstances.MessageService;
            _gatewayBefore = OnlineSession.Gateway;
            OnlineSession.Disconnect();
            string stExe = Path.Combine(Launcher.Root, "stubs", "Controller", "bin", "Debug", "ElreViaController.exe");
            // the terminal is the second slave (instance 1), its software version 1.0 (0x100A); its project holds one object, 0x2010:1
            _controller = Process.Start(new ProcessStartInfo("mono", "\"" + stExe + "\" --port " + nPort + " --el6900 1:4711:Administrator:Secret --coe 1:2010:1:0A0B0C --coe 1:100A:0:312E30") { UseShellExecute = false, RedirectStandardOutput = true });
            _controller.StandardOutput.ReadLine();
            Host.Batch("online gateway GW-safety localhost " + nPort);
            _messages = Devices.Devices.Messages.Install();
            _plc = Add(Guid.Empty, "Demo Controller", "SafetyPLC");
            DeviceObject master = Add(_plc.MetaObject.ObjectGuid, "Demo EtherCAT Master", "SafetyMaster");
            // The plain slave goes in first, so the terminal becomes the second slave, the
            // instance that --el6900 1 configures.
            Add(master.MetaObject.ObjectGuid, "Demo EtherCAT Slave", "SafetySlave1");
            _terminal = Add(master.MetaObject.ObjectGuid, "Demo Safety Logic Terminal", "SafetyTerminal");
        }

        private DeviceObject Add(Guid parent, string stDescription, string stName)
        {
            DeviceObject device = ((PELTELOR.ElreVia.DeviceObject.DeviceDescription)DeviceObjectFactory.FindDescription(new[] { stDescription })).CreateDevice();
            SystemInstances.ObjectMgr.AddObject(_nProject, parent, Guid.NewGuid(), device, stName, -1);
            return device;
        }

        public void Dispose()
        {
            // Editors are closed before the services they used are put back.
            DeviceEditorPages.CloseAll();
            ((IEngine2)SystemInstances.Engine).SetMessageService(_messagesBefore);
            OnlineSession.Disconnect();
            OnlineSession.SetGateway(_gatewayBefore.Name, (string)_gatewayBefore.DriverParams[OnlineSession.PARAM_ADDRESS], (int)Convert.ToInt64(_gatewayBefore.DriverParams[OnlineSession.PARAM_PORT]));
            _controller.Kill();
            SystemInstances.ObjectMgr.RemoveObject(_nProject, _plc.MetaObject.ObjectGuid);
        }

        /// <summary>Clicks the button and answers the dialogs that come up with (field name, text) pairs, then waits until the page is enabled again.</summary>
        private static void Click(Control page, string stButton, params string[][] dialogs)
        {
            // Counts the dialogs answered so far. A dialog that shows after the list is used up is
            // left unanswered.
            int nDialog = 0;
            // A Windows Forms timer ticks on the UI thread, also inside the modal loop of a dialog
            // that the click opens, so it can fill in and close that dialog.
            Timer answer = new Timer { Interval = 50 };
            answer.Tick += (s, e) =>
            {
                // Only visible login and change-password forms are answered; anything else is left
                // for a later tick.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => (f is LoginForm || f is ChangePassword) && f.Visible);
                if (dialog == null || nDialog >= dialogs.Length)
                    return;
                string[] fields = dialogs[nDialog++];
                // Walks the name/text pairs; with an odd count the last name is skipped.
                for (int i = 0; i + 1 < fields.Length; i += 2)
                    DeviceEditorPages.Find<TextBox>(dialog, fields[i]).Text = fields[i + 1];
                // Setting DialogResult closes the modal dialog with OK.
                dialog.DialogResult = DialogResult.OK;
            };
            answer.Start();
            DeviceEditorPages.Find<Button>(page, stButton).PerformClick();
            // Pumps messages in 10 ms steps until the page is enabled again or 20 s have passed;
            // the assert below fails if it never came back.
            Stopwatch watch = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            while (!page.Enabled && watch.ElapsedMilliseconds < 20000);
            // Disposed so no further tick answers a dialog of the next click.
            answer.Dispose();
            Assert.True(page.Enabled);
        }

        [Fact]
        public void ProjectIsReadUsersAreAddedAndTheProjectIsDeletedAfterALogin()
        {
            GenericDeviceEditor editor = DeviceEditorPages.Open(_terminal);
            Control page = DeviceEditorPages.Page(editor, "Safety Project").Control;
            ListView project = DeviceEditorPages.Find<ListView>(page, "_lvProject");
            ListBox users = DeviceEditorPages.Find<ListBox>(page, "_lbUsers");

            Click(page, "_btReadProject");
            Assert.Equal(new[] { "2010:1 0A-0B-0C" }, project.Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + " " + i.SubItems[1].Text));

            // the administrator logs in (the serial number typed in goes to the connector) and adds a user
            Click(page, "_btAddUser", new[] { "_tbPassword", "Secret", "_tbSerialNumber", "4711" }, new[] { "_tbUser", "Operator", "_tbPassword", "op" });
            Assert.Equal(new[] { "Administrator", "Operator" }, users.Items.Cast<string>());
            // The serial number typed at login is stored in parameter 1310 of the module-type-1067
            // connector.
            Assert.Equal("4711", _terminal.Connectors.Cast<IConnector>().Single(c => c.ModuleType == 1067).HostParameterSet.GetParameter(1310).Value);
            Assert.Empty(_messages.Errors);

            // a wrong password is refused and the project stays
            Click(page, "_btDeleteProject", new[] { "_tbPassword", "wrong" });
            // The wrong password comes first among the errors; the read that follows still shows
            // the single row.
            Assert.Equal(new[] { "Login to the safety terminal: wrong password." }, _messages.Errors.Take(1));
            Click(page, "_btReadProject");
            Assert.Single(project.Items);

            // With the right password the delete goes through, and the read after it finds an
            // empty project.
            Click(page, "_btDeleteProject", new[] { "_tbPassword", "Secret" });
            Click(page, "_btReadProject");
            Assert.Empty(project.Items);
        }

        [Fact]
        public void AControllerThatCannotBeReachedIsReportedAndThePageTakesInputAgain()
        {
            // A port probed free and released again, so nothing listens there when GW-none points
            // at it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int nPort = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Host.Batch("online gateway GW-none localhost " + nPort);
            Control page = DeviceEditorPages.Page(DeviceEditorPages.Open(_terminal), "Safety Project").Control;
            Click(page, "_btReadProject");
            // The failed read gives exactly one error and no rows, and Click has already asserted
            // that the page is enabled again.
            Assert.Single(_messages.Errors);
            Assert.Empty(DeviceEditorPages.Find<ListView>(page, "_lvProject").Items);
        }
    }
}
