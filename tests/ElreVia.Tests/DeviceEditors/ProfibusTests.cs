/*
 * Tests the PROFIBUS DP editors: the groups dialog on the master and slave pages, a module update,
 * a build check of group modes, and the diagnosis list on a slave's status page. Answer handles
 * the groups dialog. It arms a timer, clicks the groups button and, once the dialog is up, edits
 * its tree and closes it, so each test can state its edits as a lambda. Build clears the build
 * messages first and returns each one as severity and text. The online class logs App1 in through
 * a shared controller fixture and logs it out in finally.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;
using Xunit;

namespace ElreVia.Tests.DeviceEditors
{
    using Devices = ElreVia.Tests.Devices.Devices;

    /// <summary>The PROFIBUS DP editor (013): groups dialog, module update, diagnosis on the status page.</summary>
    public class ProfibusTests : System.IDisposable
    {
        public void Dispose() => DeviceEditorPages.CloseAll();

        [Fact]
        public void SlaveJoinsTheGroupsItsModesAllowAndTheMasterKeepsThem()
        {
            Devices.Messages messages = Devices.Messages.Install();
            DeviceObject master = Devices.Add("\"Demo DP Master\"");
            Host.Batch("object addbelow " + master.MetaObject.Name + " Device \"Demo DP Slave\"");
            // The slave is the master's only sub-object, so Single finds it.
            DeviceObject slave = (DeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(master.MetaObject.ProjectHandle, master.MetaObject.SubObjectGuids.Single()).Object;
            // The master's groups 1 and 2 without sync (the slave's GSD has no sync mode).
            Answer(Page(master), tree => { Toggle(tree, 0, 1); Toggle(tree, 1, 1); }, true);
            string[] offered = null;
            // The slave's dialog offers only the master's groups, both with sync off. The slave
            // joins group 2, stored as "2" in the group sub-element of its parameter 100.
            Answer(Page(slave), tree => { offered = Rows(tree); Toggle(tree, 1, 1); }, true);
            Assert.Equal(new[] { "Gr 1 False", "Gr 2 False" }, offered);
            Assert.Equal("2", slave.Connectors[0].HostParameterSet.GetParameter(100).SubElements["group"].Value);
            // Sync back on for group 2, whose member cannot sync: refused.
            string[] after = null;
            // The master's change to group 2 shows in the row, but the dialog is closed with
            // Cancel, and the error names the slave that cannot sync.
            Answer(Page(master), tree => { Toggle(tree, 1, 1); after = Rows(tree); }, false);
            Assert.Equal("Gr 2 False True", after[1]);
            Assert.Contains("These slaves of the group do not support the sync mode: " + slave.MetaObject.Name, messages.Errors);
        }

        [Fact]
        public void ModuleUpdateKeepsItsSettingsAndDropsTheInputsItNoLongerHas()
        {
            DeviceObject module = Devices.Add("36 \"0EA1 6003\" 1.0.0.0");
            IParameterSet set = module.Connectors[0].HostParameterSet;
            // Two values are set before the update, to check that it keeps them.
            set.GetParameter(10).Value = "7";
            set.GetParameter(1001).Value = "5";
            Host.Batch("device update " + module.MetaObject.Name + " 36 \"0EA1 6003\" 2.0.0.0");
            Assert.Equal("2.0.0.0", module.DeviceIdentification.Version);
            // After the update the set holds exactly these five parameters in set order, with 10
            // and 1001 still at 7 and 5.
            Assert.Equal(new[] { "1=16#11", "10=7", "1000=0", "1001=5", "11=TRUE" }, set.Cast<IParameter>().Select(p => p.Id + "=" + p.Value));
            Assert.Throws<ArgumentException>(() => Host.Batch("device update " + module.MetaObject.Name + " 36 \"0EA1 6003\" 3.0.0.0"));
        }

        [Fact]
        public void BuildReportsASlaveUpdatedToAGsdWithoutTheModeOfItsGroup()
        {
            DeviceObject master = Devices.Add("\"Demo DP Master\"");
            Host.Batch("object addbelow " + master.MetaObject.Name + " Application");
            Host.Batch("object addbelow " + master.MetaObject.Name + " Device \"Demo DP Slave\"");
            // Filtering the sub-objects to devices skips the Application added first, so Single
            // finds the slave.
            DeviceObject slave = master.MetaObject.SubObjectGuids.Select(g => SystemInstances.ObjectMgr.GetObjectToRead(master.MetaObject.ProjectHandle, g).Object).OfType<DeviceObject>().Single();
            // Group 1 without sync; the slave (freeze only) joins it.
            Answer(Page(master), tree => Toggle(tree, 0, 1), true);
            Answer(Page(slave), tree => Toggle(tree, 0, 1), true);
            // Before the update, the build reports nothing.
            Assert.Empty(Build(master));
            // Version 2 of the slave supports no freeze mode.
            Host.Batch("device update " + master.MetaObject.Name + "/" + slave.MetaObject.Name + " 33 \"0EA1 6002\" 2.0.0.0");
            string[] errors = Build(master);
            // Other tests take the project's first application as theirs.
            SystemInstances.ObjectMgr.RemoveObject(master.MetaObject.ProjectHandle, master.MetaObject.ObjectGuid);
            // The update itself is accepted. Only the build reports that the group's freeze mode
            // is missing.
            Assert.Equal(new[] { "Error These slaves of the group do not support the freeze mode: " + slave.MetaObject.Name }, errors);
        }

        private static string[] Build(DeviceObject device)
        {
            // Clearing first means the result holds only this build's messages, each as severity,
            // a space and the text.
            SystemInstances.MessageStorage.ClearMessages(PELTELOR.ElreVia.Core.Messages.BuildMessageCategory.Instance);
            Host.Batch("build application " + device.MetaObject.Name + "/Application");
            return SystemInstances.MessageStorage.GetMessages(PELTELOR.ElreVia.Core.Messages.BuildMessageCategory.Instance).Select(m => m.Severity + " " + m.Text).ToArray();
        }

        private static Control Page(DeviceObject device)
        {
            return DeviceEditorPages.Page(DeviceEditorPages.Open(device), "PROFIBUS DP").Control;
        }

        /// <summary>
        /// Starting an edit on a cell is what toggles it here, and no EndEdit follows.
        /// </summary>
        private static void Toggle(TreeTableView tree, int nRow, int nColumn) => tree.BeginEdit(tree.Nodes[nRow], nColumn);

        /// <summary>
        /// Reads the tree as a ListView: each row becomes its trimmed sub-item texts joined by
        /// spaces, such as "Gr 2 False True".
        /// </summary>
        private static string[] Rows(TreeTableView tree) => tree.Items.Cast<ListViewItem>().Select(i => string.Join(" ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text.Trim()))).ToArray();

        /// <summary>Clicks "Groups...", edits the dialog's tree and closes it with OK or Cancel.</summary>
        internal static void Answer(Control page, Action<TreeTableView> edit, bool bOk)
        {
            // The timer starts before the click so that its Tick, every 50 ms, can find the dialog
            // while the click has not yet returned.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form dlg = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Name == "DPMasterGroupForm");
                // Until a visible dialog with that name exists, a tick does nothing and the timer
                // keeps polling.
                if (dlg == null)
                    return;
                // Stopping before the edit keeps a later tick from editing the dialog a second
                // time.
                timer.Stop();
                edit(DeviceEditorPages.Find<TreeTableView>(dlg, "_groupParameterTree"));
                DeviceEditorPages.Find<Button>(dlg, bOk ? "_btOk" : "_btCancel").PerformClick();
            };
            timer.Start();
            DeviceEditorPages.Find<Button>(page, "_btGroups").PerformClick();
            // The timer is disposed once the click returns, even if it never found the dialog.
            timer.Dispose();
        }
    }

    /// <summary>The diagnosis control (013) on a DP slave's status page while its application runs on the controller stand-in.</summary>
    [Collection("Options")]
    public class ProfibusOnlineTests : IClassFixture<ElreVia.Tests.Online.ControllerFixture>, System.IDisposable
    {
        public void Dispose() => DeviceEditorPages.CloseAll();

        [Fact]
        public void StatusPageShowsTheStationStatusTheSlaveReports()
        {
            DeviceObject slave = Devices.Add("\"Demo DP Slave\"");
            slave.Connectors[0].HostParameterSet.GetParameter(201).Value = "16#0204";
            ListBox messages = DeviceEditorPages.Find<ListBox>(DeviceEditorPages.Page(DeviceEditorPages.Open(slave), "DP Slave status").Control, "_lbMessages");
            // Offline, the list holds a single notice instead of diagnosis.
            Assert.Equal(new[] { "No diagnosis: the application is not logged in." }, messages.Items.Cast<string>());
            Host.Batch("online login App1 ForceDownload");
            try
            {
                // While logged in, the list shows the station status the slave reports, one entry
                // per line.
                Assert.Equal(new[] { "Configuration fault", "Static diagnosis" }, messages.Items.Cast<string>());
            }
            finally
            {
                // Logout in finally keeps App1 from staying logged in if an assertion fails.
                // Afterwards the list shows the offline notice again.
                Host.Batch("online logout App1");
            }
            Assert.Equal(new[] { "No diagnosis: the application is not logged in." }, messages.Items.Cast<string>());
        }
    }
}
