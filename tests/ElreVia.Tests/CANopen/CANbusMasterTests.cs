/*
 * Checks the CANopen master's network check and its helpers. Whole projects are built in a
 * separate process through the launcher, or in the in-process host's primary project through batch
 * commands. The asserts cover node-ID and COB-ID clash errors, the compiler defines derived from
 * the features the network uses, the fix dialog that edits clashing IDs, the baud-rate check,
 * COB-ID formula evaluation, and the merging of feature defines with the user's own defines.
 * AddDevice finds each new object by comparing the project's object guids before and after a
 * command, so it does not depend on the names already in the shared project.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceEditorCANbus;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceEditorCANbus.MathFunctions;
using ElreVia.Tests.DeviceEditors;
using Xunit;

namespace ElreVia.Tests.CANopen
{
    /// <summary>The CAN master's check (077) as a build starts it, and the rules it rests on.</summary>
    public class CANbusMasterTests
    {
        /// <summary>A controller's CANbus with a CANopen manager, the Demo CANopen IO (node 2) and a second device.</summary>
        private static string Network(string stSecondDevice) =>
            "project new Bus\nobject add Device \"Demo CAN Controller\"\nobject addbelow Device \"Plc Logic\"\n" +
            "object addbelow Device Device CANbus\nobject addbelow Device/Device Device \"CANopen Manager\"\n" +
            "object addbelow Device/Device/Device Device \"Demo CANopen IO\"\nobject addbelow Device/Device/Device Device \"" + stSecondDevice + "\"\n" +
            "build application \"Device/Plc Logic/DeviceApplication\"\n";

        [Fact]
        public void ABuildChecksTheNetworkAndSetsTheCompilerDefines()
        {
            // Both devices take their default node 2 and the second is named Device_1. The process
            // still exits with 0, so the errors appear only as text on its error output.
            var clash = Launcher.Run("--noUI --profile=ElreVia", Network("Demo CANopen IO"));
            Assert.Equal(0, clash.ExitCode);
            Assert.Contains("CANbus: Error: Node ID 2 is used more than once: Device, Device_1", clash.Err);
            // 16#182 is 16#180 plus node 2, so both devices put their transmit PDO 16#1800 on it.
            // In the same way 16#202 (16#200 + 2) is shared by both receive PDOs 16#1400.
            Assert.Contains("CANbus: Error: The COB-ID 16#182 is used by several PDOs: Device: 16#1800, Device_1: 16#1800", clash.Err);
            // the errors are errors of the compile of the I/O application too
            Assert.Contains("Build: Error: The COB-ID 16#202 is used by several PDOs: Device: 16#1400, Device_1: 16#1400", clash.Err);

            var distinct = Launcher.Run("--noUI --profile=ElreVia", Network("Demo CANopen Drive"));
            // With a different second device no error is written, and the defines turn off every
            // feature the network does not use.
            Assert.DoesNotContain("Error", distinct.Err);
            // no SYNC producer, event-driven PDOs only
            Assert.Contains("(compiler defines: CANOPEN_NO_DEVICESCAN, CANOPEN_NO_HEARTBEAT, CANOPEN_NO_HEARTBEATPRODUCING, CANOPEN_NO_MODULARDEVICES, " +
                "CANOPEN_NO_NODEGUARDING, CANOPEN_NO_SYNCPDOS, CANOPEN_NO_SYNC, CANOPEN_NO_TIMEPRODUCING).", distinct.Out);
        }

        /// <summary>Adds a device (below the object of the path) to the tests' project; its path.</summary>
        private static string AddDevice(string stParentPath, string stDevice)
        {
            // Guids present before the command are remembered, so the one new guid afterwards is
            // the added device. Single throws if the command adds no object or several.
            int nProject = Host.PrimaryProject().Handle;
            var before = new HashSet<System.Guid>(SystemInstances.ObjectMgr.GetAllObjects(nProject));
            // A null parent adds the device at the top of the project; otherwise it is added below
            // the quoted path.
            Host.Batch((stParentPath == null ? "object add" : "object addbelow \"" + stParentPath + "\"") + " Device \"" + stDevice + "\"");
            return ObjectPaths.PathOf(SystemInstances.ObjectMgr.GetAllObjects(nProject).Single(g => !before.Contains(g)));
        }

        [Fact]
        public void TheFixDialogShowsTheClashesOfTheSelectedManagerAndFixesThem()
        {
            // The nested calls build controller, CANbus and manager in turn, each below the path
            // the previous call returned. Both IO devices then get node 2, so they clash.
            string stBus = AddDevice(AddDevice(null, "Demo CAN Controller"), "CANbus");
            string stManager = AddDevice(stBus, "CANopen Manager");
            string stFirst = AddDevice(stManager, "Demo CANopen IO"), stSecond = AddDevice(stManager, "Demo CANopen IO");
            string stName1 = stFirst.Split('/').Last(), stName2 = stSecond.Split('/').Last();
            string[] nodeIds = null, cobIds = null, nodeIdsAfter = null, cobIdsEdited = null, cobIdsAfter = null;
            // The handler must be armed before "canopen fix" opens the modal form, because Batch
            // blocks while the form is shown. The edits run inside the form's modal loop and are
            // captured into the arrays so they can be asserted after Batch returns.
            CANopenLocalDeviceTests.WhenShown<COBIDConflictsForm>(form =>
            {
                TreeTableView nodes = DeviceEditorPages.Find<TreeTableView>(form, "_parametersTreeDoubleNodeId");
                TreeTableView cobs = DeviceEditorPages.Find<TreeTableView>(form, "_parametersTreeWrongCobId");
                nodeIds = Rows(nodes);
                cobIds = Rows(cobs);
                // the user gives the second device node 4, then takes the suggested COB-IDs
                TreeTableViewNode row = nodes.Nodes.Cast<TreeTableViewNode>().Single(r => (string)r.CellValues[0] == stName2);
                row.BeginEdit(1);
                // During the edit the view's only TextBox is its in-place editor.
                nodes.Controls.OfType<TextBox>().Single().Text = "4";
                row.EndEdit(1, false);
                // Once node 4 is given, no node clash is left, so this list must be empty.
                nodeIdsAfter = Rows(nodes);
                // gives its transmit PDO 16#190 + node (16#194), then takes the suggestions for the rest
                row = cobs.Nodes.Cast<TreeTableViewNode>().Single(r => (string)r.CellValues[0] == stName2 && (string)r.CellValues[2] == "6144");
                row.BeginEdit(3);
                cobs.Controls.OfType<TextBox>().Single().Text = "16#190";
                row.EndEdit(3, false);
                cobIdsEdited = Rows(cobs);
                // After "All suggested" no COB-ID clash remains, so cobIdsAfter is empty.
                DeviceEditorPages.Find<Button>(form, "_btAllSuggested").PerformClick();
                cobIdsAfter = Rows(cobs);
            });
            // The fix works on the selected manager, so the manager is selected before "canopen
            // fix".
            Host.Batch("object select \"" + stManager + "\"");
            Host.Batch("canopen fix");

            Assert.Equal(new[] { stName1 + " | 2", stName2 + " | 2" }, nodeIds);
            // device, PDO index, COB-ID (as the stand-in's converter writes numbers: decimal)
            Assert.Equal(new[] { stName1 + " 5120 514", stName1 + " 6144 386", stName2 + " 5120 514", stName2 + " 6144 386" },
                cobIds.Select(r => r.Split('|').Select(c => c.Trim()).ToArray()).Select(c => c[0] + " " + c[2] + " " + c[3]).OrderBy(r => r));
            Assert.Empty(nodeIdsAfter);
            Assert.Equal(2, cobIdsEdited.Length);
            // After the transmit PDO is edited, only the two receive PDO rows (16#1400, COB-ID
            // 16#202) still clash.
            Assert.All(cobIdsEdited, r => Assert.Contains("| 5120 | 514 |", r));
            Assert.Empty(cobIdsAfter);
            IConnector con = ((IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(Host.PrimaryProject().Handle, ObjectPaths.Find(stSecond)).Object).Connectors.Cast<IConnector>().Single();
            // Parameter 1 of the connector holds the node ID.
            Assert.Equal("4", con.HostParameterSet.GetParameter(1).Value);
            // 0x1800L * 0x1000 = 0x1800000 is the parameter of the transmit PDO 16#1800. Its COBID
            // 404 is 16#194 in decimal, 16#190 plus node 4.
            Assert.Equal("404", con.HostParameterSet.GetParameter(0x1800L * 0x1000).SubElements["COBID"].Value);
            // The suggestion shown for the second device's receive PDO before "All suggested" must
            // be the value that is stored.
            string stSuggested = cobIdsEdited.Single(r => r.StartsWith(stName2 + " ")).Split('|').Last().Trim();
            Assert.Equal(stSuggested, con.HostParameterSet.GetParameter(0x1400L * 0x1000).SubElements["COBID"].Value);
        }

        /// <summary>
        /// Cells are joined with " | ", the form the asserts match against and split again.
        /// </summary>
        private static string[] Rows(TreeTableView view) =>
            view.Nodes.Cast<TreeTableViewNode>().Select(r => string.Join(" | ", r.CellValues)).ToArray();

        [Fact]
        public void ABaudRateThatADeviceDoesNotSupportIsAnError()
        {
            string stController = AddDevice(null, "Demo CAN Controller");
            Host.Batch("object addbelow \"" + stController + "\" \"Plc Logic\"");
            string stBus = AddDevice(stController, "CANbus");
            string stManager = AddDevice(stBus, "CANopen Manager");
            AddDevice(stManager, "Demo CANopen IO");
            AddDevice(stManager, "Demo CANopen Drive");
            // the user sets the CANbus to 10 kbit/s, which neither device supports
            int nProject = Host.PrimaryProject().Handle;
            IDeviceObject bus = (IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nProject, ObjectPaths.Find(stBus)).Object;
            // Parameter 1 of the bus's parent connector holds the baud rate in kbit/s.
            bus.Connectors.Cast<IConnector>().Single(c => c.ConnectorRole == ConnectorRole.Parent).HostParameterSet.GetParameter(1).Value = "10";

            Host.Batch("build application \"" + stController + "/Plc Logic/DeviceApplication\"");
            // Equal on the whole list means this category holds exactly one message, and it names
            // both devices.
            Assert.Equal(new[] { "Device: the baud rate 10 kbit/s is not a CANopen baud rate or is not supported by Device, Device_1" },
                SystemInstances.MessageStorage.GetMessages(CANbusMessageCategory.Instance).Select(m => m.Text));
        }

        [Fact]
        public void CobIdFormulasAreEvaluatedForTheNode()
        {
            Host.Start();
            // For node 5, 16#180 + 5 = 16#185. For node 3, 16#100 + 3 * 2 = 16#106. A formula with
            // $NODEID twice is refused and sets the output to 0.
            Assert.True(COBIDFormulaParser.CalculateCOBID(5, "$NODEID+16#180", out uint uiCobId));
            Assert.Equal(0x185u, uiCobId);
            Assert.True(COBIDFormulaParser.CalculateCOBID(3, "16#100 + $NODEID * 2", out uiCobId));
            Assert.Equal(0x106u, uiCobId);
            Assert.False(COBIDFormulaParser.CalculateCOBID(5, "$NODEID+$NODEID", out uiCobId));
            Assert.Equal(0u, uiCobId);
        }

        [Fact]
        public void TheDefinesOfTheFeaturesKeepTheUsersOwn()
        {
            // The helper is built with null, 0 and an empty guid and is used here only to parse
            // and generate define text.
            var helper = new CANCompilerHelper(null, 0, System.Guid.Empty);
            // Define names are matched regardless of case and surrounding spaces, so "
            // canopen_no_sync " is recognized. Names that are not feature defines go to others.
            CANFeatures current = helper.ParseCompilerDefines("MY_DEFINE, canopen_no_sync ,CANOPEN_NO_TIMEPRODUCING", out List<string> others);
            Assert.False(current.bSyncProducing);
            Assert.False(current.bTimeProducing);
            Assert.True(current.bAsyncPDOs);
            Assert.Equal(new[] { "MY_DEFINE" }, others);

            current.bSyncProducing = true;
            // Once sync producing is on, CANOPEN_NO_SYNC is dropped. The user's define comes first
            // and the remaining feature define follows it.
            Assert.Equal("MY_DEFINE, CANOPEN_NO_TIMEPRODUCING", helper.GenerateCompilerDefines(current, others));
        }
    }
}
