using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using ElreVia.OnlineStandIn;
using ElreVia.Tests.DeviceEditors;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.DeviceCommunicationEditor;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.OnlineManager;
using Xunit;

namespace ElreVia.Tests.Ethercat
{
    /// <summary>The log page of an EtherCAT master and of its slaves (062's filter on 021's page), over the controller stand-in.</summary>
    [Collection("Options")]
    public class EtherCATLogTests : IDisposable
    {
        private readonly Process _controller;
        private readonly GatewayNode _gatewayBefore;
        private readonly int _nProject;
        private readonly DeviceObject _plc;

        public EtherCATLogTests()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int nPort = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _nProject = Host.PrimaryProject().Handle;
            // Saved so Dispose can reconnect the gateway that was in use before.
            _gatewayBefore = OnlineSession.Gateway;
            OnlineSession.Disconnect();
            string stExe = Path.Combine(Launcher.Root, "stubs", "Controller", "bin", "Debug", "ElreViaController.exe");
            // the master is instance 0, the second slave instance 1 (ErrorID: module type << 24 | slave << 8 | master)
            _controller = Process.Start(new ProcessStartInfo("mono", "\"" + stExe + "\" --port " + nPort + " --app EcApp"
                + " --log \"error:CmpEtherCAT=0x1005/0x00:Master bus error\" --log \"warning:CmpEtherCAT=0x1005/0x41000100:Slave 2 lost\""
                + " --log \"warning:CmpEtherCAT=0x1005/0x01:Other master\" --log \"error:CmpApp:Application stopped\"") { UseShellExecute = false, RedirectStandardOutput = true });
            _controller.StandardOutput.ReadLine();
            Host.Batch("online gateway GW-ec localhost " + nPort);
            _plc = Add(Guid.Empty, "Demo Controller", "EcPLC");
            Host.Batch("object addbelow EcPLC \"Plc Logic\"");
            // The application is named EcApp to match the --app argument; login and logout refer
            // to it by that name.
            Host.Batch("object addbelow \"EcPLC/Plc Logic\" Application EcApp");
            DeviceObject master = Add(_plc.MetaObject.ObjectGuid, "Demo EtherCAT Master", "EcMaster");
            Add(master.MetaObject.ObjectGuid, "Demo EtherCAT Slave", "EcSlave1");
            Add(master.MetaObject.ObjectGuid, "Demo EtherCAT Slave", "EcSlave2");
        }

        private DeviceObject Add(Guid parent, string stDescription, string stName)
        {
            DeviceObject device = ((PELTELOR.ElreVia.DeviceObject.DeviceDescription)DeviceObjectFactory.FindDescription(new[] { stDescription })).CreateDevice();
            SystemInstances.ObjectMgr.AddObject(_nProject, parent, Guid.NewGuid(), device, stName, -1);
            return device;
        }

        public void Dispose()
        {
            Host.Batch("online logout EcApp");
            DeviceEditorPages.CloseAll();
            OnlineSession.Disconnect();
            // Rebuilds the saved gateway from its name, address and port. The port goes through
            // Convert.ToInt64, so any numeric type stored in the driver parameters converts.
            OnlineSession.SetGateway(_gatewayBefore.Name, (string)_gatewayBefore.DriverParams[OnlineSession.PARAM_ADDRESS], (int)Convert.ToInt64(_gatewayBefore.DriverParams[OnlineSession.PARAM_PORT]));
            _controller.Kill();
            SystemInstances.ObjectMgr.RemoveObject(_nProject, _plc.MetaObject.ObjectGuid);
        }

        private static LoggerPage LogPage(string stPath)
        {
            // Resolves the object path to its guid and reads the device object that the editor
            // opens on.
            DeviceObject device = (DeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(Host.PrimaryProject().Handle, PELTELOR.ElreVia.Core.Objects.ObjectPaths.Find(stPath)).Object;
            GenericDeviceEditor editor = DeviceEditorPages.Open(device);
            LoggerPage page = (LoggerPage)DeviceEditorPages.Page(editor, "Log");
            // Reading Handle creates the page's window handle, which must be nonzero before rows
            // are read.
            Assert.NotEqual(IntPtr.Zero, page.Handle);
            return page;
        }

        private static string[] Rows(LoggerPage page)
        {
            // DoEvents lets updates queued on the message loop reach the list before it is read.
            Application.DoEvents();
            // The list view is a non-public field; column 2 of each item holds the message text
            // compared below.
            ListView view = (ListView)typeof(LoggerPage).GetField("_loggerTreeTableView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
            return view.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text).ToArray();
        }

        [Fact]
        public void MasterAndSlaveLogPagesShowTheirEntriesWhileTheControllerIsLoggedIn()
        {
            LoggerPage master = LogPage("EcPLC/EcMaster");
            // Offline the page lists nothing.
            Assert.Empty(Rows(master));
            Host.Batch("online login EcApp ForceDownload");
            // the master shows the entries of its bus, not another master's or another component's
            Assert.Equal(new[] { "Master bus error", "Slave 2 lost" }, Rows(master));
            // opened while logged in, the second slave shows its own entry only, the first none
            Assert.Equal(new[] { "Slave 2 lost" }, Rows(LogPage("EcPLC/EcMaster/EcSlave2")));
            // The first slave's page shows none of the bus entries.
            Assert.Empty(Rows(LogPage("EcPLC/EcMaster/EcSlave1")));
            // the controller keeps its full log page
            Assert.Contains("Log", DeviceEditorPages.Open(_plc).Pages.Select(p => p.PageName));
        }
    }
}
