/*
 * Runs a controller process with scripted PROFINET records, alarms and stations, points the online
 * gateway at it, and checks the I&M page, the alarm list and a PROFINET controller's network scan.
 * The constructor picks a free port, starts the process, waits for its first output line, switches
 * the gateway, and adds a controller, a PROFINET controller and a device. The device's station
 * name selects the scripted station that answers. Dispose restores the saved message service and
 * gateway, kills the process and removes the objects. Block and Alarm build the hex strings the
 * process takes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using ElreVia.OnlineStandIn;
using PELTELOR.ElreVia.OnlineManager;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;
using Xunit;

namespace ElreVia.Tests.DeviceEditors
{
    /// <summary>The I&amp;M page and the alarms on the status page of a PROFINET IO device, and the scan of a PROFINET controller's network (043), against the controller stand-in.</summary>
    [Collection("Options")]
    public class ProfinetOnlineTests : IDisposable
    {
        /// <summary>
        /// The process started by the constructor, killed in Dispose.
        /// </summary>
        private readonly Process _controller;
        /// <summary>
        /// The gateway and message service active before the constructor changed them. Dispose
        /// restores both.
        /// </summary>
        private readonly GatewayNode _gatewayBefore;
        private readonly IMessageService _messagesBefore;
        private readonly Devices.Devices.Messages _messages;
        /// <summary>
        /// Handle of the primary project, to which all three devices are added.
        /// </summary>
        private readonly int _nProject;
        /// <summary>
        /// Added first under Guid.Empty, with the master and the device below it. Dispose removes
        /// it.
        /// </summary>
        private readonly DeviceObject _plc;
        private readonly DeviceObject _master;
        private readonly DeviceObject _device;

        /// <summary>An I&amp;M block: type, length, version 1.0, the fields padded with blanks.</summary>
        private static string Block(int nType, params string[] fields)
        {
            string stFields = string.Concat(fields);
            // The header holds the type as two bytes with a zero high byte, then a two-byte length
            // counting the fields plus the two version bytes, then version 1.0. For the 0x21 block
            // below, 32 + 22 characters give a length of 56, so the string starts 002100380100.
            // Fields longer than 253 characters would wrap the one-byte length.
            byte[] header = { 0, (byte)nType, 0, (byte)(2 + stFields.Length), 1, 0 };
            return BitConverter.ToString(header.Concat(Encoding.ASCII.GetBytes(stFields)).ToArray()).Replace("-", "");
        }

        /// <summary>An AlarmNotification block (type 0x0002, version 1.0): alarm type, API 0, slot, subslot 1, ident numbers, specifier, user data.</summary>
        private static string Alarm(int nType, int nSlot, int nSpecifier, string stUserData = "")
        {
            // Every number is written as fixed-width hex: type, slot and specifier in four digits
            // each. API 0, subslot 1 and the ident numbers 0x10 and 0x20 are constants.
            string stBody = nType.ToString("X4") + "00000000" + nSlot.ToString("X4") + "0001" + "00000010" + "00000020" + nSpecifier.ToString("X4") + stUserData;
            // The length counts the body in bytes plus the two version bytes. Alarm(3, 2, 0x0007)
            // has a 40-digit body, so its length is 22 and the string starts 000200160100.
            return "0002" + (stBody.Length / 2 + 2).ToString("X4") + "0100" + stBody;
        }

        public ProfinetOnlineTests()
        {
            // Binding port 0 lets the system pick a free port, which is read and then released for
            // the process to use.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int nPort = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // The project handle, message service and gateway are saved before anything changes,
            // so Dispose can restore them.
            _nProject = Host.PrimaryProject().Handle;
            _messagesBefore = SystemInstances.MessageService;
            _gatewayBefore = OnlineSession.Gateway;
            OnlineSession.Disconnect();
            string stExe = Path.Combine(Launcher.Root, "stubs", "Controller", "bin", "Debug", "ElreViaController.exe");
            // station io-a holds I&M1 and I&M2, no I&M3
            // station io-c, named by its alarms alone: channel diagnosis (channel 3, a fault, two errors), extended channel diagnosis
            // of the submodule (maintenance required), a pull alarm, and a channel diagnosis cut short
            string stAlarms = " --pnalarm io-c:" + Alarm(1, 1, 0x0805, "8000" + "00030000" + "0001" + "00030000" + "0006")
                + " --pnalarm io-c:" + Alarm(1, 1, 0x0806, "8002" + "80000200" + "0005" + "8001" + "00000007")
                + " --pnalarm io-c:" + Alarm(3, 2, 0x0007) + " --pnalarm io-c:" + Alarm(1, 1, 0x0808, "8000" + "0003");
            string stRecords = stAlarms + " --pnrecord io-a:AFF1:" + Block(0x21, "Pump 1".PadRight(32), "Hall 2".PadRight(22)) + " --pnrecord io-a:AFF2:" + Block(0x22, "2026-12-01 08:00")
                + " --pnrecord io-b:AFF1:" + Block(0x22, "2026-12-01 08:00");
            // on the network: two devices of the demo description (vendor 0x0EA1, device 0x0051), one that no description gives
            stRecords += " --pnstation io-d:0EA1:0051:192.168.0.20:00-0E-A1-00-00-20 --pnstation io-e:0EA1:0051:192.168.0.21:00-0E-A1-00-00-21"
                + " --pnstation drive:0123:0099:192.168.0.22:00-01-23-00-00-22";
            // The executable is started through mono with the port and all scripted data as
            // arguments, and its standard output is redirected.
            _controller = Process.Start(new ProcessStartInfo("mono", "\"" + stExe + "\" --port " + nPort + stRecords) { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the process writes its first line, before the gateway is pointed at its
            // port.
            _controller.StandardOutput.ReadLine();
            Host.Batch("online gateway GW-pnio localhost " + nPort);
            // Messages are collected from here on. Dispose resets the message service saved above.
            _messages = Devices.Devices.Messages.Install();
            _plc = Add(Guid.Empty, "Demo Controller", "PnioPLC");
            _master = Add(_plc.MetaObject.ObjectGuid, "Demo PROFINET Controller", "PnioController");
            _device = Add(_master.MetaObject.ObjectGuid, "Demo PROFINET Device", "PnioDevice");
            // Parameter 10 of the device's last connector is its station name, which selects the
            // scripted station that answers. Some tests change it to io-b or io-c.
            _device.Connectors.OfType<IConnector>().Last().HostParameterSet.GetParameter(10).Value = "'io-a'";
        }

        private DeviceObject Add(Guid parent, string stDescription, string stName)
        {
            // Finds the description by name, creates a device from it and adds it under the given
            // parent with a new GUID. The cast throws if the description is of another type.
            DeviceObject device = ((PELTELOR.ElreVia.DeviceObject.DeviceDescription)DeviceObjectFactory.FindDescription(new[] { stDescription })).CreateDevice();
            SystemInstances.ObjectMgr.AddObject(_nProject, parent, Guid.NewGuid(), device, stName, -1);
            return device;
        }

        public void Dispose()
        {
            DeviceEditorPages.CloseAll();
            ((IEngine2)SystemInstances.Engine).SetMessageService(_messagesBefore);
            OnlineSession.Disconnect();
            // Restores the saved gateway by name, address and port. The port is read as an object
            // and narrowed to int through Convert.ToInt64.
            OnlineSession.SetGateway(_gatewayBefore.Name, (string)_gatewayBefore.DriverParams[OnlineSession.PARAM_ADDRESS], (int)Convert.ToInt64(_gatewayBefore.DriverParams[OnlineSession.PARAM_PORT]));
            _controller.Kill();
            SystemInstances.ObjectMgr.RemoveObject(_nProject, _plc.MetaObject.ObjectGuid);
        }

        /// <summary>
        /// Renders each row as name|value|whether the value column can be edited, the last taken
        /// from the row's model node.
        /// </summary>
        private static string[] Rows(TreeTableView view) => view.Nodes.Cast<TreeTableViewNode>().Select(n => n.CellValues[0] + "|" + n.CellValues[1] + "|" + view.GetModelNode(n).IsEditable(1)).ToArray();

        [Fact]
        public void IMDataIsReadAndAChangedFieldIsWrittenToTheDevice()
        {
            // The page name is written with a doubled ampersand, as Windows Forms writes a literal
            // ampersand.
            Control page = DeviceEditorPages.Page(DeviceEditorPages.Open(_device), "I&&M").Control;
            TreeTableView view = DeviceEditorPages.Find<TreeTableView>(page, "_view");
            DeviceEditorPages.Find<Button>(page, "_read").PerformClick();
            // io-a answers AFF1 and AFF2, so Function, Location and Date are filled and editable.
            // The missing AFF3 record leaves Description empty and read-only, and gives the single
            // error.
            Assert.Equal(new[] { "Function|Pump 1|True", "Location|Hall 2|True", "Date|2026-12-01 08:00|True", "Description||False" }, Rows(view));
            Assert.Equal(new[] { "io-a: 0xAFF3: PNIO status 0xDE80B000 (IODReadRes, PNIORW)" }, _messages.Errors);

            TreeTableViewNode location = view.Nodes[1];
            location.BeginEdit(1);
            // The edit goes through the cell's TextBox, the only one in the view. The read-back
            // shows that EndEdit(1, false) kept the new text.
            DeviceEditorPages.All<TextBox>(view).Single().Text = "Hall 3";
            location.EndEdit(1, false);
            DeviceEditorPages.Find<Button>(page, "_write").PerformClick();

            // read again from the device
            DeviceEditorPages.Find<Button>(page, "_read").PerformClick();
            Assert.Equal("Location|Hall 3|True", Rows(view)[1]);
            // The second read reports the AFF3 error again, so only distinct texts are counted.
            Assert.Single(_messages.Errors.Distinct());
        }

        [Fact]
        public void ARecordThatIsNoIMBlockOfItsIndexIsRefusedAndStaysUnwritable()
        {
            // station io-b answers 0xAFF1 with an I&M2 block
            _device.Connectors.OfType<IConnector>().Last().HostParameterSet.GetParameter(10).Value = "'io-b'";
            // The block under AFF1 has the wrong type, so all four rows stay empty and read-only,
            // and one error names both AFF1 and AFF2.
            Control page = DeviceEditorPages.Page(DeviceEditorPages.Open(_device), "I&&M").Control;
            DeviceEditorPages.Find<Button>(page, "_read").PerformClick();
            Assert.Equal(new[] { "Function||False", "Location||False", "Date||False", "Description||False" }, Rows(DeviceEditorPages.Find<TreeTableView>(page, "_view")));
            Assert.StartsWith("io-b: 0xAFF1: Invalid Data\n0xAFF2: PNIO status 0xDE80B000", Assert.Single(_messages.Errors));
        }

        [Fact]
        public void AlarmsAreReadWithTheirDiagnosisDecoded()
        {
            _device.Connectors.OfType<IConnector>().Last().HostParameterSet.GetParameter(10).Value = "'io-c'";
            GenericDeviceEditor editor = DeviceEditorPages.Open(_device);
            // The status page's name ends with " status", and Single finds it among the pages.
            Control page = DeviceEditorPages.Page(editor, editor.Pages.Single(p => p.PageName.EndsWith(" status")).PageName).Control;
            TreeTableView view = DeviceEditorPages.Find<TreeTableView>(page, "_view");
            // The four alarms arrive in scripted order, numbered 5 to 8, with their diagnosis
            // decoded to text. The last one's user data is cut short, so it is shown as invalid.
            DeviceEditorPages.Find<Button>(page, "_read").PerformClick();
            Assert.Equal(new[]
            {
                "5|DIAGNOSIS|Slot 1, subslot 0x0001, Fault: channel 3: Short circuit, Line break",
                "6|DIAGNOSIS|Slot 1, subslot 0x0001, MaintenanceRequired: submodule: Overtemperature (0x8001, 0x00000007)",
                "7|PULL|Slot 2, subslot 0x0001",
                "8|DIAGNOSIS|Slot 1, subslot 0x0001: invalid diagnosis data",
            }, view.Nodes.Cast<TreeTableViewNode>().Select(n => n.CellValues[0] + "|" + n.CellValues[2] + "|" + n.CellValues[3]));
            // each alarm is taken once; the station, configured, still answers
            DeviceEditorPages.Find<Button>(page, "_read").PerformClick();
            Assert.Equal(4, view.Nodes.Count);
            // Neither read produces an error message.
            Assert.Empty(_messages.Errors);
        }

        [Fact]
        public void AScanTakesTheDevicesThatADescriptionMatchesWithTheirStationNameAndAddressOnce()
        {
            // Clearing the script category first ties the warning checked below to these scans.
            SystemInstances.MessageStorage.ClearMessages(ScriptMessageCategory.Instance);
            Host.Batch("device scan PnioPLC/PnioController");
            // scanned again, the devices configured already by their station names are not added twice
            Host.Batch("device scan PnioPLC/PnioController");
            // Skip(1) passes over the device the constructor added, the master's first sub-object.
            // Each found device gives station name, address and mask from parameters 10, 12 and 13
            // of its last connector.
            string[] found = _master.MetaObject.SubObjectGuids.Skip(1).Select(g => ((IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(_nProject, g).Object).Connectors.OfType<IConnector>().Last().HostParameterSet)
                .Select(p => p.GetParameter(10).Value + " " + p.GetParameter(12).Value + " " + p.GetParameter(13).Value).ToArray();
            Assert.Equal(new[] { "'io-d' '192.168.0.20' '255.255.255.0'", "'io-e' '192.168.0.21' '255.255.255.0'" }, found);
            // The drive, whose vendor and device id no description matches, is not added but gives
            // a warning naming its id.
            Assert.Contains(SystemInstances.MessageStorage.GetMessages(ScriptMessageCategory.Instance), m => m.Text.Contains("id '0x0123_0x0099'") && m.Severity == Severity.Warning);
        }
    }
}
