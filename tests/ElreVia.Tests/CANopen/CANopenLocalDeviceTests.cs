/*
 * Adds CANopen local and safety devices below a CANbus in the host's shared primary project. Each
 * test then drives the device's generic editor: it clicks toolbar items and buttons on the pages
 * and answers modal dialogs through WhenShown, which must be armed before the click that opens the
 * dialog. After Save, the results are read back from the device's connector parameters or from a
 * CANObjectDictionary reloaded from the connector. Every test closes all editors in finally, and
 * tests that open the non-modal add-object form dispose it there, so no window is left for later
 * tests.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.PDO;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.PDO;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.Controls;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.Forms;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.EditorPages;
using PELTELOR.ElreVia.DeviceObject;
using ElreVia.Tests.DeviceEditors;
using Xunit;
using System.IO;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;

namespace ElreVia.Tests.CANopen
{
    /// <summary>The CANopen local device (089) as a user adds it below a CANbus and edits its PDOs.</summary>
    public class CANopenLocalDeviceTests
    {
        [Fact]
        public void ThePDOPageAddsAReceivePDOToTheObjectDictionaryImportedFromTheEdsFile()
        {
            int nProject = Host.PrimaryProject().Handle;
            // Controller, bus and device are added by batch, as a user adds them, and only the
            // device's guid comes back.
            Guid guid = AddBelowACANbus("Demo CANopen Device");
            try
            {
                GenericDeviceEditor editor = DeviceEditorPages.Open((DeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nProject, guid).Object);
                // The PDOs page holds one PDOEditorControl per direction, and the receive one is
                // picked by its type.
                PDOEditorControl rpdos = DeviceEditorPages.All<PDOEditorControl>(DeviceEditorPages.Page(editor, "PDOs").Control).Single(c => c.PDOType == PDOType.RPDO);
                // the objects of the EDS file, imported when the device was added, read back from its connector
                Assert.Equal(new uint[] { 0x1000, 0x1001, 0x1018, 0x2000, 0x2001 }, rpdos.PDOInfo.OD.Select(o => o.Index));
                ListView list = DeviceEditorPages.All<ListView>(rpdos).Single();
                // No PDO exists yet, so the list starts empty.
                Assert.Empty(list.Items);

                // the user adds the first receive PDO that the templates offer: its COB-ID is that of node 5
                WhenShown<AddPDOForm>(form => DeviceEditorPages.All<ListView>(form).Single().Items[0].Selected = true);
                DeviceEditorPages.All<ToolStrip>(rpdos).Single().Items[0].PerformClick();
                // Sub-item 0 is the index and name, and sub-item 1 the COB-ID with its formula in
                // parentheses.
                Assert.Equal(new[] { "16#1400: Receive PDO Communication Parameter", "16#205 ($NODEID+16#200)" },
                    list.Items.Cast<ListViewItem>().Single().SubItems.Cast<ListViewItem.ListViewSubItem>().Take(2).Select(x => x.Text));

                // then maps the EDS file's Setpoint (16#2000, INT) into it
                list.Items[0].Selected = true;
                // SelectObjects is not public, so it is invoked by reflection with a one-object
                // list, as if the user picked 16#2000 in the dialog.
                WhenShown<AddPDOMappingForm>(form => typeof(AddPDOMappingForm).GetMethod("SelectObjects", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(form, new object[] { new System.Collections.Generic.List<PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.IODObject> { rpdos.PDOInfo.OD.Single(o => o.Index == 0x2000) } }));
                // The toolbar's second item adds a mapping to the selected PDO, and the mapping
                // shows as a second row.
                DeviceEditorPages.All<ToolStrip>(rpdos).Single().Items[1].PerformClick();
                Assert.Equal(2, list.Items.Count);
                Assert.Contains("16#2000", list.Items[1].Text + " " + string.Join(" ", list.Items[1].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text)));

                // Save writes the editor's state into the device object, so the connector read
                // afterwards holds the edits.
                editor.Save(true);
                IConnector con = ((IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nProject, guid).Object).Connectors.Cast<IConnector>().Single();
                Assert.Equal("7", con.HostParameterSet.GetParameter(0x100).Value);
                // 5120 is 16#1400, the receive PDO added above, with three sub-objects.
                Assert.Contains("(wIndex := 5120, bySubCnt := 3)", con.HostParameterSet.GetParameter(0x101).SubElements.Cast<IDataElement>().Select(e => e.Value));
            }
            finally
            {
                DeviceEditorPages.CloseAll();
            }
        }

        [Fact]
        public void AConfiguredDeviceIsExportedAsAnEdsFileThatTheCheckPassesWhereABrokenFileIsReported()
        {
            int nProject = Host.PrimaryProject().Handle;
            string stDevice = ObjectPaths.PathOf(AddBelowACANbus("Demo CANopen Device"));
            // A fresh guid gives a file name no other run uses; the file is deleted in finally.
            string stFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".eds");
            try
            {
                // the user adds a receive PDO on the PDO page and saves
                GenericDeviceEditor editor = DeviceEditorPages.Open((DeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nProject, ObjectPaths.Find(stDevice)).Object);
                PDOEditorControl rpdos = DeviceEditorPages.All<PDOEditorControl>(DeviceEditorPages.Page(editor, "PDOs").Control).Single(c => c.PDOType == PDOType.RPDO);
                WhenShown<AddPDOForm>(form => DeviceEditorPages.All<ListView>(form).Single().Items[0].Selected = true);
                DeviceEditorPages.All<ToolStrip>(rpdos).Single().Items[0].PerformClick();
                editor.Save(true);

                // "Install to device repository" (General page) writes the dictionary to a file and installs it as a remote device
                IDeviceRepository repository = (IDeviceRepository)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IDeviceRepository).FullName);
                int nDevices = repository.GetAllDevices().Length;
                DeviceEditorPages.Find<Button>(DeviceEditorPages.Page(editor, "General").Control, "_btInstallToRepo").PerformClick();
                // Descriptions counted before the install are skipped, and the new one must be the
                // only entry after them.
                IDeviceDescription installed = repository.GetAllDevices().Skip(nDevices).Single();
                Assert.Equal(new object[] { "Demo CANopen Device", 18 }, new object[] { installed.DeviceInfo.Name, installed.DeviceIdentification.Type });
                // The repository is shared by the tests: the installed description goes again.
                Host.Uninstall(repository, installed);

                Host.Batch("canopen eds export \"" + stDevice + "\" \"" + stFile + "\"");
                string stText = File.ReadAllText(stFile);
                Assert.Contains("ProductName=Demo CANopen Device", stText);
                // the vendor and product numbers, taken from the identity object 16#1018 of the description
                Assert.Contains("VendorNumber=0x0EA1", stText);
                Assert.Contains("ProductNumber=0x0017", stText);
                Assert.Contains("[1400sub1]", stText);
                // The COB-ID default keeps its node-ID formula, written with 0x instead of 16#.
                Assert.Contains("DefaultValue=$NODEID+0x200", stText);

                IMessage[] messages = Check(stFile);
                // A single "No errors!" message means the exported file passes the check.
                Assert.Equal("No errors!", messages.Single().Text);

                // the same file without its object lists and with a sub-object less
                File.WriteAllText(stFile, stText.Replace("[MandatoryObjects]", "[Mandatory]").Replace("[1400sub1]", "[1400x]"));
                // At least one error must be reported for the damaged file.
                Assert.Contains(Check(stFile), m => m.Severity == Severity.Error);
            }
            finally
            {
                DeviceEditorPages.CloseAll();
                File.Delete(stFile);
            }
        }

        private static IMessage[] Check(string stFile)
        {
            // The check's messages are read from the "EDS Check" category; Single throws if no
            // such category or more than one exists.
            Host.Batch("canopen eds check \"" + stFile + "\"");
            return SystemInstances.MessageStorage.GetMessages(SystemInstances.MessageStorage.Categories.Single(c => c.Text == "EDS Check"));
        }

        [Fact]
        public void TheGeneralAndObjectDictionaryPagesSetTheNodeIdRangesObjectsAndPDOPropertiesOfTheDevice()
        {
            int nProject = Host.PrimaryProject().Handle;
            Guid guid = AddBelowACANbus("Demo CANopen Device");
            try
            {
                GenericDeviceEditor editor = DeviceEditorPages.Open((DeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nProject, guid).Object);
                Control general = DeviceEditorPages.Page(editor, "General").Control;
                // Node ID 9 is read back from parameter 1 after saving.
                DeviceEditorPages.Find<NumericUpDown>(general, "_numNodeId").Value = 9;

                // "Edit I/O area", "Add I/O range...": two UINT outputs
                WhenShown<PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.FormAddIORange>(form =>
                {
                    DeviceEditorPages.Find<RadioButton>(form, "_rbOutput").Checked = true;
                    DeviceEditorPages.Find<ComboBox>(form, "_cbDatatype").SelectedItem = "UINT";
                    DeviceEditorPages.Find<NumericUpDown>(form, "_numCount").Value = 2;
                    // WhenShown sets OK only if the dialog still has no result after the action,
                    // so clicking OK here is not undone.
                    DeviceEditorPages.Find<Button>(form, "_btOK").PerformClick();
                });
                WhenShown<PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.FormEditIORange>(form => DeviceEditorPages.All<Button>(form).Single(b => b.Text == "Add I/O range...").PerformClick());
                DeviceEditorPages.Find<Button>(general, "_btEditIO").PerformClick();

                // "Edit SDO parameters", "Add SDO range...": three writeable INTs
                WhenShown<PELTELOR.ElreVia.DeviceEditorCANbusDevice.Forms.FormAddSDORange>(form =>
                {
                    DeviceEditorPages.Find<RadioButton>(form, "_rbWriteable").Checked = true;
                    DeviceEditorPages.Find<ComboBox>(form, "_cbDatatype").SelectedItem = "INT";
                    DeviceEditorPages.Find<NumericUpDown>(form, "_numCount").Value = 3;
                    DeviceEditorPages.Find<Button>(form, "_btOK").PerformClick();
                });
                // _btAddArea opens FormAddSDORange, the dialog armed just above.
                WhenShown<PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.FormEditSDORange>(form => DeviceEditorPages.Find<Button>(form, "_btAddArea").PerformClick());
                DeviceEditorPages.Find<Button>(general, "_btEditSDOParam").PerformClick();

                // "Add object" twice (16#2100, 16#2101), then 16#2100 cloned to 16#2102..16#2103
                Control od = DeviceEditorPages.Page(editor, "Object Dictionary").Control;
                ToolStripItem[] tools = DeviceEditorPages.All<ToolStrip>(od).SelectMany(t => t.Items.Cast<ToolStripItem>()).ToArray();
                // The add form is not modal: the click returns, and the form is then found among
                // the open forms. Its index field and Add button are used once for each index.
                tools.Single(i => i.Name == "_btAddObject").PerformClick();
                FormAddODObject add = Application.OpenForms.OfType<FormAddODObject>().Single();
                foreach (uint uiIndex in new uint[] { 0x2100, 0x2101 })
                {
                    DeviceEditorPages.Find<NumericUpDown>(add, "_numIndex").Value = uiIndex;
                    DeviceEditorPages.Find<Button>(add, "_btAdd").PerformClick();
                }
                DeviceEditorPages.Find<Button>(add, "_btCancel").PerformClick();
                // Cancel only hides the form; it is disposed in finally.
                Assert.False(add.Visible);
                TreeTableView tree = DeviceEditorPages.Find<TreeTableView>(od, "_parametersTree");
                // Earlier selections are cleared so that the clone acts on 16#2100 alone.
                tree.DeselectAll();
                tree.Nodes.Cast<TreeTableViewNode>().Single(n => ((ODNode)tree.GetModelNode(n)).ItemData.Index == 0x2100).Selected = true;
                // The range is inclusive, so the clone yields 16#2102 and 16#2103, both checked in
                // the saved dictionary.
                WhenShown<FormCloneObject>(form => { form.StartIndex = 0x2102; form.EndIndex = 0x2103; });
                tools.Single(i => i.Name == "_btClone").PerformClick();

                // a transmit PDO (16#1801, as the outputs are sent in 16#1800), its properties: asynchronous (255), event time 100 ms
                PDOEditorControl tpdos = DeviceEditorPages.All<PDOEditorControl>(DeviceEditorPages.Page(editor, "PDOs").Control).Single(c => c.PDOType == PDOType.TPDO);
                WhenShown<AddPDOForm>(form => DeviceEditorPages.All<ListView>(form).Single().Items[0].Selected = true);
                DeviceEditorPages.All<ToolStrip>(tpdos).Single().Items[0].PerformClick();
                DeviceEditorPages.All<ListView>(tpdos).Single().Items.Cast<ListViewItem>().Single(i => i.Text.StartsWith("16#1801")).Selected = true;
                WhenShown<PDOPropertiesForm>(form =>
                {
                    ComboBox type = DeviceEditorPages.Find<ComboBox>(form, "_cbbTransmissionType");
                    // The last entry of the transmission type list is taken; it is read back as
                    // 255 from sub-index 2.
                    type.SelectedIndex = type.Items.Count - 1;
                    DeviceEditorPages.Find<CheckBox>(form, "_chkEventTimeSupported").Checked = true;
                    DeviceEditorPages.Find<NumericUpDown>(form, "_numEventTime").Value = 100;
                    DeviceEditorPages.Find<Button>(form, "_btOK").PerformClick();
                });
                // The toolbar's third item opens the properties of the selected PDO.
                DeviceEditorPages.All<ToolStrip>(tpdos).Single().Items[2].PerformClick();

                // "Add sub-object" to the PDO's communication parameter: its SYNC start value (sub-index 6)
                DeviceEditorPages.Page(editor, "Object Dictionary");
                tree.DeselectAll();
                tree.Nodes.Cast<TreeTableViewNode>().Single(n => ((ODNode)tree.GetModelNode(n)).ItemData.Index == 0x1801).Selected = true;
                WhenShown<FormAddSubObject>(form =>
                {
                    DeviceEditorPages.Find<NumericUpDown>(form, "_numSubindex").Value = 6;
                    DeviceEditorPages.Find<Button>(form, "_btOK").PerformClick();
                });
                tools.Single(i => i.Name == "_btAddSubObject").PerformClick();

                editor.Save(true);
                IConnector con = ((IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nProject, guid).Object).Connectors.Cast<IConnector>().Single();
                Assert.Equal("9", con.HostParameterSet.GetParameter(0x1).Value);
                // The I/O range parameter counts the two UINT outputs, and the SDO range parameter
                // below it the three INTs.
                Assert.Equal("2", con.HostParameterSet.GetParameter(0x30008000).SubElements["Count"].Value);
                Assert.Equal("3", con.HostParameterSet.GetParameter(0x30018000).SubElements["Count"].Value);
                CANObjectDictionary saved = new CANObjectDictionary();
                saved.LoadFromConfig(con);
                // Subset only requires these indices to be among the saved ones. 16#1A01 is the
                // mapping object paired with the communication object 16#1801.
                Assert.Subset(new System.Collections.Generic.HashSet<uint>(saved.Select(o => o.Index)), new System.Collections.Generic.HashSet<uint> { 0x1801, 0x1A01, 0x2100, 0x2101, 0x2102, 0x2103 });
                // In the PDO communication object, sub-index 2 is the transmission type and
                // sub-index 5 the event time in ms.
                Assert.Equal(255u, ODValueConverter.GetUIntValue((ISimpleObject)saved.GetObject(0x1801, 2), 0));
                Assert.Equal(100u, ODValueConverter.GetUIntValue((ISimpleObject)saved.GetObject(0x1801, 5), 0));
                Assert.NotNull(saved.GetObject(0x1801, 6));
            }
            finally
            {
                // Disposes the add-object form, which Cancel only hid.
                foreach (Form form in Application.OpenForms.OfType<FormAddODObject>().ToArray())
                    form.Dispose();
                DeviceEditorPages.CloseAll();
            }
        }

        [Fact]
        public void AnInputRangeIsReceivedInAReceivePDOAndAnOutputRangeSentInATransmitPDO()
        {
            int nProject = Host.PrimaryProject().Handle;
            Guid guid = AddBelowACANbus("Demo CANopen Device");
            try
            {
                GenericDeviceEditor editor = DeviceEditorPages.Open((DeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nProject, guid).Object);
                // "Edit I/O area", "Add I/O range...": one UINT input (16#3800), then one UINT output (16#3000)
                foreach (string stDirection in new[] { "_rbInput", "_rbOutput" })
                {
                    WhenShown<PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.FormAddIORange>(form =>
                    {
                        DeviceEditorPages.Find<RadioButton>(form, stDirection).Checked = true;
                        DeviceEditorPages.Find<ComboBox>(form, "_cbDatatype").SelectedItem = "UINT";
                        DeviceEditorPages.Find<Button>(form, "_btOK").PerformClick();
                    });
                    WhenShown<PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.FormEditIORange>(form => DeviceEditorPages.All<Button>(form).Single(b => b.Text == "Add I/O range...").PerformClick());
                    DeviceEditorPages.Find<Button>(DeviceEditorPages.Page(editor, "General").Control, "_btEditIO").PerformClick();
                }

                editor.Save(true);
                CANObjectDictionary saved = new CANObjectDictionary();
                saved.LoadFromConfig(((IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nProject, guid).Object).Connectors.Cast<IConnector>().Single());
                // the receive PDO maps the input's element (16#3800 sub 1, 16 bits), the transmit PDO the output's
                Assert.Equal(new[] { 0x38000110u, 0x30000110u }, new[] { 0x1600u, 0x1A00u }.Select(i => ODValueConverter.GetUIntValue((ISimpleObject)saved.GetObject(i, 1), 0)));
            }
            finally
            {
                DeviceEditorPages.CloseAll();
            }
        }

        [Fact]
        public void ADefaultOfTheNodeIdPlusADecimalOffsetIsWrittenAsThatOffset()
        {
            int nProject = Host.PrimaryProject().Handle;
            Guid guid = AddBelowACANbus("Demo CANopen Device");
            try
            {
                GenericDeviceEditor editor = DeviceEditorPages.Open((DeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nProject, guid).Object);
                PDOEditorControl rpdos = DeviceEditorPages.All<PDOEditorControl>(DeviceEditorPages.Page(editor, "PDOs").Control).Single(c => c.PDOType == PDOType.RPDO);
                // the Setpoint (16#2000) defaults to the node id plus 10
                ((ISimpleObject)rpdos.PDOInfo.OD.GetObject(0x2000)).DefaultValue = "$NODEID+10";

                editor.Save(true);
                IConnector con = ((IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nProject, guid).Object).Connectors.Cast<IConnector>().Single();
                // Parameter 0x103 must hold an element whose default is the bare offset 10.
                Assert.Contains(con.HostParameterSet.GetParameter(0x103).SubElements.Cast<IDataElement>(), e => e.Value.Contains("xwDefault := 10,"));
            }
            finally
            {
                DeviceEditorPages.CloseAll();
            }
        }

        [Fact]
        public void AnObjectWhoseIndexIsSetToTheIndexItHasStaysInTheObjectDictionary()
        {
            int nProject = Host.PrimaryProject().Handle;
            Guid guid = AddBelowACANbus("Demo CANopen Device");
            try
            {
                GenericDeviceEditor editor = DeviceEditorPages.Open((DeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nProject, guid).Object);
                Control od = DeviceEditorPages.Page(editor, "Object Dictionary").Control;
                TreeTableView tree = DeviceEditorPages.Find<TreeTableView>(od, "_parametersTree");
                tree.DeselectAll();
                tree.Nodes.Cast<TreeTableViewNode>().Single(n => ((ODNode)tree.GetModelNode(n)).ItemData.Index == 0x2000).Selected = true;
                // the index of the Setpoint entered again in the property grid: 16#2000
                var properties = (PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.PropertyGridHelper.PropertyContainer)DeviceEditorPages.Find<PropertyGrid>(od, "_propGrid").SelectedObject;
                // The property container is indexed by the INDEX key, and the value given is the
                // index the object already has.
                properties[(uint)ObjectPropertyKeys.INDEX_KEY].Value = 0x2000u;

                editor.Save(true);
                CANObjectDictionary saved = new CANObjectDictionary();
                saved.LoadFromConfig(((IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nProject, guid).Object).Connectors.Cast<IConnector>().Single());
                // The object must still exist under 16#2000 after the save.
                Assert.NotNull(saved.GetObject(0x2000));
            }
            finally
            {
                DeviceEditorPages.CloseAll();
            }
        }

        [Fact]
        public void TheSafetyDevicesSRDOPageAddsATransmitSRDOMapsTwoObjectsAndSetsItsCOBIDsAndASafeIORangeInTheConnectors()
        {
            int nProject = Host.PrimaryProject().Handle;
            Guid guid = AddBelowACANbus("Demo CANopen Safety Device");
            try
            {
                GenericDeviceEditor editor = DeviceEditorPages.Open((DeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nProject, guid).Object);
                // the plain and the inverted data: two objects the user adds (UNSIGNED32, read only)
                Control od = DeviceEditorPages.Page(editor, "Object Dictionary").Control;
                // The add-object form opens from the Object Dictionary toolbar and stays open
                // without blocking, as in the test above.
                DeviceEditorPages.All<ToolStrip>(od).SelectMany(t => t.Items.Cast<ToolStripItem>()).Single(i => i.Name == "_btAddObject").PerformClick();
                FormAddODObject add = Application.OpenForms.OfType<FormAddODObject>().Single();
                foreach (uint uiIndex in new uint[] { 0x2100, 0x2101 })
                {
                    DeviceEditorPages.Find<NumericUpDown>(add, "_numIndex").Value = uiIndex;
                    DeviceEditorPages.Find<Button>(add, "_btAdd").PerformClick();
                }
                DeviceEditorPages.Find<Button>(add, "_btCancel").PerformClick();

                // "Add SRDO": the profile database's first SRDO, as a transmit SRDO
                SRDOEditorControl tsrdos = DeviceEditorPages.All<SRDOEditorControl>(DeviceEditorPages.Page(editor, "SRDOs").Control).Single(c => c.SRDOType == InformationDirection.TX);
                ToolStrip tools = DeviceEditorPages.All<ToolStrip>(tsrdos).Single();
                ListView list = DeviceEditorPages.All<ListView>(tsrdos).Single();
                WhenShown<AddSRDOForm>(form =>
                {
                    TreeTableView view = DeviceEditorPages.All<TreeTableView>(form).Single();
                    // The first node of the dialog's tree is the profile database's first SRDO.
                    view.Nodes[0].Selected = true;
                    DeviceEditorPages.Find<Button>(form, "_btOK").PerformClick();
                });
                tools.Items[0].PerformClick();
                // The new SRDO's row text starts with its index, 16#1301.
                Assert.Equal("16#1301", list.Items.Cast<ListViewItem>().Single().Text.Substring(0, 7));

                // "Add mapping": 16#2100 plain, 16#2101 inverted, each picked in the mapping cell's dialog
                list.Items[0].Selected = true;
                // Each pick dialog opens when BeginEdit(1) starts editing a mapping cell. Its
                // handler is armed inside the loop just before that edit, because a WhenShown
                // timer handles one dialog only. Node 0 takes the plain object and node 1 the
                // inverted one.
                WhenShown<SRDOMappingForm>(form =>
                {
                    TreeTableView view = DeviceEditorPages.Find<TreeTableView>(form, "_MappingView");
                    foreach (uint uiIndex in new uint[] { 0x2100, 0x2101 })
                    {
                        WhenShown<AddPDOMappingForm>(pick => typeof(AddPDOMappingForm).GetMethod("SelectObjects", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                            .Invoke(pick, new object[] { new System.Collections.Generic.List<IODObject> { tsrdos.SlaveParameter.OD.GetObject(uiIndex) } }));
                        view.Nodes[uiIndex == 0x2100 ? 0 : 1].Nodes[0].BeginEdit(1);
                    }
                    DeviceEditorPages.Find<Button>(form, "_btOK").PerformClick();
                });
                tools.Items[1].PerformClick();
                Assert.Equal(2, list.Items.Count);

                // "Edit" of the SRDO: its COB-IDs
                list.SelectedItems.Clear();
                list.Items[0].Selected = true;
                WhenShown<SRDOPropertiesForm>(form =>
                {
                    // The two COB-IDs are read back from sub-indices 5 and 6 of 16#1301.
                    DeviceEditorPages.Find<NumericUpDown>(form, "_numCOBID1").Value = 0x111;
                    DeviceEditorPages.Find<NumericUpDown>(form, "_numCOBID2").Value = 0x112;
                    DeviceEditorPages.Find<Button>(form, "_btOK").PerformClick();
                });
                tools.Items[2].PerformClick();

                // "Edit safety I/O area" (configuration version 3.5.11.0) on the general page: a safe I/O range as offered
                WhenShown<FormAddSafetyIORange>(form => DeviceEditorPages.All<Button>(form).Single(b => b.Text == "OK").PerformClick());
                WhenShown<FormEditSafetyIORange>(form => DeviceEditorPages.Find<Button>(form, "_btAddArea").PerformClick());
                DeviceEditorPages.Find<Button>(DeviceEditorPages.Page(editor, "General").Control, "_btEditSafetyIo").PerformClick();

                editor.Save(true);
                IConnector[] cons = ((IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nProject, guid).Object).Connectors.Cast<IConnector>().ToArray();
                CANObjectDictionary saved = new CANObjectDictionary();
                // The first connector holds the object dictionary; the second, the safety
                // connector, holds the SRDO and safe I/O parameters.
                saved.LoadFromConfig(cons[0]);
                Assert.Equal(0x111u, ODValueConverter.GetUIntValue((ISimpleObject)saved.GetObject(0x1301, 5), 0));
                Assert.Equal(0x112u, ODValueConverter.GetUIntValue((ISimpleObject)saved.GetObject(0x1301, 6), 0));
                // 0x21000020 is 16#2100, sub-index 0, 16#20 = 32 bits, stored in sub-index 1 of
                // the mapping object 16#1381. The inverted 16#2101 goes to sub-index 2.
                Assert.Equal(0x21000020u, ODValueConverter.GetUIntValue((ISimpleObject)saved.GetObject(0x1381, 1), 0));
                Assert.Equal(0x21010020u, ODValueConverter.GetUIntValue((ISimpleObject)saved.GetObject(0x1381, 2), 0));
                // the safety connector: the SRDO's settings, its length (one 32 bit object) and checksum entry
                IParameter srdo = cons[1].HostParameterSet.GetParameter(0x1301000);
                Assert.Equal(new[] { "4", "1" }, new[] { srdo.SubElements["Length"].Value, srdo.SubElements["CRCSubIndex"].Value });
                // and the safe I/O range, sent in an SRDO of its own (the next free one)
                Assert.Equal("'SafeIoRange1'", cons[1].HostParameterSet.GetParameter(0xB).SubElements.Cast<IDataElement>().Single().SubElements["RangeName"].Value);
                Assert.NotNull(saved.GetObject(0x1382));
            }
            finally
            {
                foreach (Form form in Application.OpenForms.OfType<FormAddODObject>().ToArray())
                    form.Dispose();
                DeviceEditorPages.CloseAll();
            }
        }

        [Fact]
        public void AnIndexThatIsTakenOrOneObjectAsBothHalvesOfAnSRDOMappingIsRefused()
        {
            int nProject = Host.PrimaryProject().Handle;
            Guid guid = AddBelowACANbus("Demo CANopen Safety Device");
            try
            {
                GenericDeviceEditor editor = DeviceEditorPages.Open((DeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nProject, guid).Object);
                Control od = DeviceEditorPages.Page(editor, "Object Dictionary").Control;
                DeviceEditorPages.All<ToolStrip>(od).SelectMany(t => t.Items.Cast<ToolStripItem>()).Single(i => i.Name == "_btAddObject").PerformClick();
                FormAddODObject add = Application.OpenForms.OfType<FormAddODObject>().Single();
                Button btAdd = DeviceEditorPages.Find<Button>(add, "_btAdd");
                // 16#2000 stands (the EDS file's Setpoint): no adding it again
                DeviceEditorPages.Find<NumericUpDown>(add, "_numIndex").Value = 0x2000;
                Assert.False(btAdd.Enabled);
                DeviceEditorPages.Find<NumericUpDown>(add, "_numIndex").Value = 0x2100;
                Assert.True(btAdd.Enabled);
                btAdd.PerformClick();
                DeviceEditorPages.Find<Button>(add, "_btCancel").PerformClick();

                SRDOEditorControl tsrdos = DeviceEditorPages.All<SRDOEditorControl>(DeviceEditorPages.Page(editor, "SRDOs").Control).Single(c => c.SRDOType == InformationDirection.TX);
                ToolStrip tools = DeviceEditorPages.All<ToolStrip>(tsrdos).Single();
                ListView list = DeviceEditorPages.All<ListView>(tsrdos).Single();
                WhenShown<AddSRDOForm>(form => DeviceEditorPages.All<TreeTableView>(form).Single().Nodes[0].Selected = true);
                tools.Items[0].PerformClick();
                list.Items[0].Selected = true;
                // The button state and error text are captured inside the dialog's action, before
                // Cancel closes the form.
                bool bOK = true;
                string stError = null;
                WhenShown<SRDOMappingForm>(form =>
                {
                    TreeTableView view = DeviceEditorPages.Find<TreeTableView>(form, "_MappingView");
                    for (int i = 0; i < 2; i++)
                    {
                        WhenShown<AddPDOMappingForm>(pick => typeof(AddPDOMappingForm).GetMethod("SelectObjects", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                            .Invoke(pick, new object[] { new System.Collections.Generic.List<IODObject> { tsrdos.SlaveParameter.OD.GetObject(0x2100) } }));
                        // Both halves of the mapping are given the same object, 16#2100.
                        view.Nodes[i].Nodes[0].BeginEdit(1);
                    }
                    bOK = DeviceEditorPages.Find<Button>(form, "_btOK").Enabled;
                    stError = DeviceEditorPages.Find<Label>(form, "_lblError").Text;
                    DeviceEditorPages.Find<Button>(form, "_btCancel").PerformClick();
                });
                tools.Items[1].PerformClick();
                Assert.False(bOK);
                Assert.Equal("The plain and the inverted object must be different objects.", stError);
                // After Cancel, no mapping row was added; only the SRDO's own row remains.
                Assert.Single(list.Items);
            }
            finally
            {
                foreach (Form form in Application.OpenForms.OfType<FormAddODObject>().ToArray())
                    form.Dispose();
                DeviceEditorPages.CloseAll();
            }
        }

        [Fact]
        public void TheSignatureRecordCountsEachSavedSRDO()
        {
            CANObjectDictionary od = new CANObjectDictionary();
            foreach (uint uiIndex in new uint[] { 0x1301, 0x1302 })
            {
                // The SRDOs are saved straight into an empty dictionary, with no editor and with
                // empty mapping lists.
                var srdo = new PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.ObjectDictionary.SRDOObject { uiIndex = uiIndex, eOwner = ObjectOwner.User };
                srdo.lMappings = new System.Collections.Generic.List<PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.ObjectDictionary.SRDOMapping>();
                srdo.SaveToOD(od, null);
            }
            // After 16#1301 and 16#1302 are saved, sub-index 0 of 16#13FF holds their count, 0x02.
            Assert.Equal("0x02", ((ISimpleObject)od.GetObject(0x13FF, 0)).DefaultValue);
        }

        /// <summary>Adds a CAN controller, a CANbus below it and the device below that, as a user adds them; the device's guid.</summary>
        private static Guid AddBelowACANbus(string stDevice)
        {
            int nProject = Host.PrimaryProject().Handle;
            // The project's guids before the controller is added are kept, so the controller is
            // the single new guid.
            var before = new System.Collections.Generic.HashSet<Guid>(SystemInstances.ObjectMgr.GetAllObjects(nProject));
            Host.Batch("object add Device \"Demo CAN Controller\"");
            // The bus path is the controller's path plus "/Device". For example, a controller at
            // "Device_2" gives "Device_2/Device".
            string stBus = ObjectPaths.PathOf(SystemInstances.ObjectMgr.GetAllObjects(nProject).Single(g => !before.Contains(g))) + "/Device";
            // Removing the last 7 characters ("/Device") gives back the controller's path, and the
            // CANbus is added below it.
            Host.Batch("object addbelow \"" + stBus.Substring(0, stBus.Length - 7) + "\" Device CANbus");
            Host.Batch("object addbelow \"" + stBus + "\" Device \"" + stDevice + "\"");
            // The device added below the bus is then found at the bus path plus "/Device".
            return ObjectPaths.Find(stBus + "/Device");
        }

        /// <summary>Runs the action when the dialog of that type shows, then closes it with OK unless the action closed it.</summary>
        internal static void WhenShown<T>(Action<T> action) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread's message loop, so it keeps ticking
            // while a modal dialog runs its own loop inside ShowDialog.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The timer polls every 50 ms until a visible modal form of type T exists, and
                // returns until then.
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Modal && f.Visible);
                if (form == null)
                    return;
                // The timer is disposed before the action runs so that it fires only once, even
                // when the action opens further modal dialogs.
                timer.Dispose();
                action(form);
                // Setting DialogResult on a modal form closes it, so OK is set only when the
                // action left the dialog without a result.
                if (form.DialogResult == DialogResult.None)
                    form.DialogResult = DialogResult.OK;
            };
            timer.Start();
        }
    }
}
