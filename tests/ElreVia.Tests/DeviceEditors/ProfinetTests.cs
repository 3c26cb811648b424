/*
 * Checks how PROFINET IO devices placed below a controller are wired to each other, both through
 * build messages and through the controller's Topology editor page. Each test adds a controller
 * and its devices, then edits port parameters either directly through Wire or through the page. It
 * then compares the findings: the sorted build errors from Compile, or the flattened page rows
 * from Rows. Every test removes its controller before it ends, either inside Compile or at its own
 * end. Dispose closes the editor pages that a test left open.
 */
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.DeviceObject;
using Xunit;

namespace ElreVia.Tests.DeviceEditors
{
    using Devices = ElreVia.Tests.Devices.Devices;

    /// <summary>PROFINET IO (043): the topology of a controller and its IO devices, checked at a compile; the station names that the network scan accepts.</summary>
    public class ProfinetTests : System.IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test and disposes it afterwards, so pages opened by
        /// one test never reach the next.
        /// </summary>
        public void Dispose() => DeviceEditorPages.CloseAll();

        /// <summary>
        /// The port and station parameters are read from the host parameter set of the device's
        /// last connector.
        /// </summary>
        private static IParameterSet Set(DeviceObject device) => device.Connectors.OfType<IConnector>().Last().HostParameterSet;

        private static DeviceObject AddDevice(DeviceObject controller)
        {
            Host.Batch("object addbelow " + controller.MetaObject.Name + " Device \"Demo PROFINET Device\"");
            // The device just added is assumed to be the controller's last sub-object, so its GUID
            // is taken from the end of SubObjectGuids.
            return (DeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(controller.MetaObject.ProjectHandle, controller.MetaObject.SubObjectGuids.Last()).Object;
        }

        private static void Wire(DeviceObject device, int nPort, string stPeer, int nPeerPort, int nCableDelay = 0)
        {
            // Port n has parameter id 0x8000 + n, so port 1 is 0x8001, which the topology test
            // reads back after wiring through the page. PeerStation takes a quoted string, so an
            // unwired port holds ''.
            IParameter port = Set(device).GetParameter(0x8000 + nPort);
            port.SubElements["PeerStation"].Value = "'" + stPeer + "'";
            port.SubElements["PeerPort"].Value = nPeerPort.ToString();
            port.SubElements["CableDelay"].Value = nCableDelay.ToString();
        }

        /// <summary>Compiles the controller's application and gives the compile's errors; the controller is removed again.</summary>
        private static string[] Compile(DeviceObject controller)
        {
            // Clearing the build category first means only this build's errors are returned, not
            // those left by an earlier test.
            SystemInstances.MessageStorage.ClearMessages(BuildMessageCategory.Instance);
            Host.Batch("build application " + controller.MetaObject.Name + "/Application");
            // Only message texts are kept; severity is dropped, and callers compare both lists
            // sorted because build order is not fixed.
            string[] errors = SystemInstances.MessageStorage.GetMessages(BuildMessageCategory.Instance).Select(m => m.Text).ToArray();
            // Other tests take the project's first application as theirs.
            SystemInstances.ObjectMgr.RemoveObject(controller.MetaObject.ProjectHandle, controller.MetaObject.ObjectGuid);
            return errors;
        }

        [Fact]
        public void CompileReportsPortsWhosePeerPointsElsewhere()
        {
            DeviceObject controller = Devices.Add("\"Demo PROFINET Controller\"");
            Host.Batch("object addbelow " + controller.MetaObject.Name + " Application");
            DeviceObject first = AddDevice(controller);
            DeviceObject second = AddDevice(controller);
            // Parameter 10 holds the station name; the topology page later shows this device as
            // "(io-b)".
            Set(second).GetParameter(10).Value = "'io-b'";
            // controller.port-001 <-> first.port-001; first.port-002 -> io-b.port-001, which points at the controller
            Wire(controller, 1, first.MetaObject.Name, 1);
            // The second device's port-001 keeps its default peer, controller.port-001. The
            // controller now points at the first device instead, so both devices report an
            // inconsistent peer.
            Wire(first, 2, "io-b", 1);
            Assert.Equal(new[]
            {
                first.MetaObject.Name + ": Peer-Config of port-002 inconsistent: 'io-b.port-001' references different peer",
                second.MetaObject.Name + ": Peer-Config of port-001 inconsistent: 'controller.port-001' references different peer",
            }.OrderBy(e => e), Compile(controller).OrderBy(e => e));
        }

        [Fact]
        public void IrtDevicesMustBeLinkedToTheControllerWithEqualCableDelays()
        {
            DeviceObject controller = Devices.Add("\"Demo PROFINET Controller\"");
            Host.Batch("object addbelow " + controller.MetaObject.Name + " Application");
            DeviceObject linked = AddDevice(controller);
            DeviceObject apart = AddDevice(controller);
            foreach (DeviceObject device in new[] { controller, linked, apart })
                Set(device).GetParameter(30).Value = "3";
            // A reduction ratio of 32 is above the limit of 16, which gives the first expected
            // error.
            Set(apart).GetParameter(31).Value = "32";
            // Cable delay 600 is set only on the controller's side; the linked device's side keeps
            // 0. That mismatch yields both the "different" and the "no Cable Delay" errors.
            Wire(controller, 1, linked.MetaObject.Name, 1, 600);
            Wire(linked, 1, "controller", 1);
            // An empty peer station unwires the device, so it lies outside the IRT domain.
            Wire(apart, 1, "", 0);
            Assert.Equal(new[]
            {
                apart.MetaObject.Name + ": IRT-Config: Reduction Ratio > 16 not allowed",
                apart.MetaObject.Name + ": IRT-Topology: device not linked to IRT domain",
                controller.MetaObject.Name + ": IRT-Config: different Cable Delay defined for port-001",
                linked.MetaObject.Name + ": IRT-Config: no Cable Delay defined for port-001",
            }.OrderBy(e => e), Compile(controller).OrderBy(e => e));
        }

        /// <summary>Per row of the topology page: port (or station), neighbour, neighbour port, and the finding shown as tool tip.</summary>
        private static string[] Rows(TreeTableView view)
        {
            // Each station row is followed by its own port rows, so the result reads controller,
            // its ports, then each device and its ports, in tree order.
            return view.Nodes.Cast<TreeTableViewNode>().SelectMany(station => new[] { station }.Concat(station.Nodes.Cast<TreeTableViewNode>()))
                .Select(row => string.Join("|", row.CellValues[0], row.CellValues[1], row.CellValues[2], ((ITreeTableNode2)view.GetModelNode(row)).GetToolTipText(1))).ToArray();
        }

        [Fact]
        public void TopologyPageWiresAPortToThePeerPickedAndShowsWrongWiring()
        {
            DeviceObject controller = Devices.Add("\"Demo PROFINET Controller\"");
            DeviceObject first = AddDevice(controller);
            DeviceObject second = AddDevice(controller);
            Set(second).GetParameter(10).Value = "'io-b'";
            string a = first.MetaObject.Name, c = controller.MetaObject.Name;
            // No Application is added here because nothing is compiled; the findings come from the
            // page itself.
            Control page = DeviceEditorPages.Page(DeviceEditorPages.Open(controller), "Topology").Control;
            TreeTableView view = DeviceEditorPages.Find<TreeTableView>(page, "_view");
            string wrong = "Peer-Config of port-001 inconsistent: 'controller.port-001' references different peer";
            // By default each device's port-001 points at controller.port-001 while the
            // controller's ports are unwired, so both devices show the mismatch as a tool tip.
            Assert.Equal(new[]
            {
                c + " (controller)|||", "port-001|||", "port-002|||",
                a + " (" + a + ")|||", "port-001|controller|port-001|" + wrong, "port-002|||",
                second.MetaObject.Name + " (io-b)|||", "port-001|controller|port-001|" + wrong, "port-002|||",
            }, Rows(view));

            TreeTableViewNode port = view.Nodes[0].Nodes[0];
            // Editing column 1 opens the page's "_list" box of peer choices. The list offers only
            // the other stations' ports, never the controller's own.
            port.BeginEdit(1);
            ListBox peers = DeviceEditorPages.Find<ListBox>(view, "_list");
            Assert.Equal(new[] { a + ".port-001", a + ".port-002", "io-b.port-001", "io-b.port-002" }, peers.Items.Cast<string>());
            peers.SelectedIndex = 0;
            // Ending the edit writes the selected peer into the port's PeerStation and PeerPort
            // values.
            port.EndEdit(1, false);

            IParameter wired = Set(controller).GetParameter(0x8001);
            Assert.Equal(new[] { "'" + a + "'", "1" }, new[] { wired.SubElements["PeerStation"].Value, wired.SubElements["PeerPort"].Value });
            // Once the controller and the first device point at each other, the first device's
            // finding disappears. io-b still points at the controller, which no longer points
            // back.
            Assert.Equal(new[]
            {
                c + " (controller)|||", "port-001|" + a + "|port-001|", "port-002|||",
                a + " (" + a + ")|||", "port-001|controller|port-001|", "port-002|||",
                second.MetaObject.Name + " (io-b)|||", "port-001|controller|port-001|" + wrong, "port-002|||",
            }, Rows(view));

            // Delete unwires the selected port.
            view.Nodes[0].Nodes[0].Selected = true;
            // OnKeyDown is protected on Control, so reflection invokes it to send a Delete key
            // without a real key press.
            typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(view, new object[] { new KeyEventArgs(Keys.Delete) });
            Assert.Equal("''", wired.SubElements["PeerStation"].Value);
            // Row 1 is the controller's port-001 and row 4 is the first device's port-001. After
            // unwiring, the first device's port points at a controller that no longer points back,
            // so its finding returns.
            Assert.Equal(new[] { "port-001|||", "port-001|controller|port-001|" + wrong }, Rows(view).Where((r, i) => i == 1 || i == 4));
            SystemInstances.ObjectMgr.RemoveObject(controller.MetaObject.ProjectHandle, controller.MetaObject.ObjectGuid);
        }
    }
}
