/*
 * Drives the AS-Interface editors through their pages, the bus scan dialog and a build, then
 * checks what each step leaves in the device parameters. Every test adds a fresh demo master, puts
 * slaves below it with a batch command and reads them back through the master's sub-object list.
 * The helpers below therefore assume a device with exactly one connector. Page edits are made by
 * setting control values directly, and the parameter set is read right after, so each edit must
 * reach the parameters at once. Dispose closes every editor page a test opened.
 */
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.DeviceObject;
using Xunit;

namespace ElreVia.Tests.DeviceEditors
{
    using Devices = ElreVia.Tests.Devices.Devices;

    /// <summary>The AS-Interface editors (011): slave addresses, master page, bus scan, address errors at a compile.</summary>
    public class ASInterfaceTests : System.IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test and disposes it afterwards, so no editor page
        /// outlives the test that opened it.
        /// </summary>
        public void Dispose() => DeviceEditorPages.CloseAll();

        /// <summary>
        /// Single throws unless the device has exactly one IConnector. Its host parameter set holds
        /// the slave address and profile read below.
        /// </summary>
        private static IParameterSet Set(DeviceObject device) => device.Connectors.OfType<IConnector>().Single().HostParameterSet;

        /// <summary>
        /// Parameter 256 is a structure whose Address sub-element holds the address as digits
        /// alone, for example "7" after the page is given 7A.
        /// </summary>
        private static string Address(DeviceObject slave) => Set(slave).GetParameter(256).SubElements["Address"].Value;

        /// <summary>
        /// Resolves each sub-object GUID of the master for reading and keeps only devices, so an
        /// Application below the master is left out.
        /// </summary>
        private static DeviceObject[] Slaves(DeviceObject master) =>
            master.MetaObject.SubObjectGuids.Select(g => SystemInstances.ObjectMgr.GetObjectToRead(master.MetaObject.ProjectHandle, g).Object).OfType<DeviceObject>().ToArray();

        private static DeviceObject AddSlave(DeviceObject master)
        {
            // The batch command adds the slave as the master's last sub-object, and Last relies on
            // that order to return the new slave.
            Host.Batch("object addbelow " + master.MetaObject.Name + " Device \"Demo ASi Slave\"");
            return Slaves(master).Last();
        }

        /// <summary>
        /// Opens the device's editor and returns the control of the page with the given name.
        /// </summary>
        private static Control Page(DeviceObject device, string stPage) => DeviceEditorPages.Page(DeviceEditorPages.Open(device), stPage).Control;

        [Fact]
        public void SlavesGetFreeAddressesAndThePageRefusesAClashingOne()
        {
            DeviceObject master = Devices.Add("\"Demo ASi Master\"");
            DeviceObject first = AddSlave(master);
            DeviceObject second = AddSlave(master);
            // New slaves get free addresses in turn: 1, then 2.
            Assert.Equal(new[] { "1", "2" }, new[] { Address(first), Address(second) });
            // Parameter 1000 of a slave has four sub-elements, named DI0 to DI3.
            Assert.Equal(new[] { "DI0", "DI1", "DI2", "DI3" }, Set(second).GetParameter(1000).SubElements.Cast<IDataElement>().Select(e => e.VisibleName));

            Control page = Page(second, "ASi Slave");
            TextBox address = DeviceEditorPages.Find<TextBox>(page, "_txtAddress");
            Label error = DeviceEditorPages.Find<Label>(page, "_lblError");
            // The page shows the stored address 2 with the letter A appended.
            Assert.Equal("2A", address.Text);
            address.Text = "1A";
            // 1A belongs to the first slave, so the page rejects it with this text.
            Assert.Equal("The address is used by another slave.", error.Text);
            address.Text = "5B";
            // A B address is refused while the slave's ID code does not allow extended addressing.
            Assert.Equal("A B address needs a slave with extended addressing (ID code A).", error.Text);
            address.Text = "7A";
            Assert.Equal("", error.Text);
            // A valid address is written through at once, and an A address is stored as its number
            // alone.
            Assert.Equal("7", Address(second));
            // Index 10 of the first ID code box is the choice that lets the page accept 5B, which
            // is then stored as "37".
            DeviceEditorPages.Find<ComboBox>(page, "_cbIdCode0").SelectedIndex = 10;
            address.Text = "5B";
            Assert.Equal("", error.Text);
            Assert.Equal("37", Address(second));
            // The first slave's address is still 1 after all edits to the second.
            Assert.Equal("1", Address(first));
        }

        [Fact]
        public void MasterPageShowsAModuleNumberOutOfRange()
        {
            Devices.Messages.Install();
            DeviceObject master = Devices.Add("\"Demo ASi Master\"");
            Control page = Page(master, "ASi Master");
            NumericUpDown number = DeviceEditorPages.Find<NumericUpDown>(page, "_nudModuleNumber");
            // With auto addressing off, the module number is edited by hand, and parameter 256 of
            // the master records the checkbox as FALSE.
            DeviceEditorPages.Find<CheckBox>(page, "_chkAutoAddressing").Checked = false;
            number.Value = 3;
            Assert.Equal("FALSE", Set(master).GetParameter(256).Value);
            Assert.Equal("3", Set(master).GetParameter(257).Value);
            // NumericUpDown would throw if 9 were above its Maximum. The page therefore enforces
            // the range 1..4 itself: it shows the error and keeps parameter 257 at 3.
            number.Value = 9;
            Assert.Equal("The value must lie in 1..4.", DeviceEditorPages.Find<Label>(page, "_lblError").Text);
            Assert.Equal("3", Set(master).GetParameter(257).Value);
        }

        [Fact]
        public void ScanShowsTheBusAndCopiesItsSlavesIntoTheProject()
        {
            DeviceObject master = Devices.Add("\"Demo ASi Master\"");
            DeviceObject existing = AddSlave(master);
            Host.Batch("device scan " + master.MetaObject.Name);
            // The scan command leaves the dialog open. The last visible form with that name is
            // taken.
            Form dialog = Application.OpenForms.Cast<Form>().Last(f => f.Name == "DeviceScanForm" && f.Visible);
            TreeTableView rows = DeviceEditorPages.Find<TreeTableView>(dialog, "_slaves");
            // Reads the first five cells of each row: the address and four hex values the bus
            // gives for that slave.
            Assert.Equal(new[] { "1A 0x7 0xA 0x3 0xE", "2A 0x0 0xA 0xF 0x0", "5B 0x0 0xA 0xF 0xF" },
                rows.Nodes.Select(n => string.Join(" ", n.CellValues.Take(5))));
            // nothing selected: "Copy all devices to project" takes every row
            DeviceEditorPages.Find<Button>(dialog, "_btCopyAll").PerformClick();
            // After all rows are copied, the Copy button for a selection stays disabled, since no
            // row is selected.
            Assert.False(DeviceEditorPages.Find<Button>(dialog, "_btCopy").Enabled);
            DeviceObject[] slaves = Slaves(master);
            // Ordering by length and then by text sorts these address strings numerically, so 37
            // follows 2. The slave already at 1 is one of the three, so the copy matched it
            // instead of adding a fourth.
            Assert.Equal(new[] { "1", "2", "37" }, slaves.Select(Address).OrderBy(a => a.Length).ThenBy(a => a));
            Assert.Equal("31294", Set(existing).GetParameter(256).SubElements["Profile"].Value);

            // Slave 2A gets address 3A on the bus (1A, which another slave has, is refused first).
            foreach (TreeTableViewNode row in rows.Nodes)
                row.Selected = row == rows.Nodes[1];
            // BeginEdit on column 0 opens a ComboBox inside the tree view, the only ComboBox among
            // its controls.
            rows.BeginEdit(rows.Nodes[1], 0);
            ComboBox editor = rows.Controls.OfType<ComboBox>().Single();
            editor.Text = "1A";
            editor.Text = "3A";
            DeviceEditorPages.Find<Button>(dialog, "_btChangeAddress").PerformClick();
            Assert.Equal(new[] { "1A", "3A", "5B" }, rows.Nodes.Select(n => (string)n.CellValues[0]));
            // After the change the rows read 1A, 3A, 5B. The master's parameter 400 holds the
            // three rows in the asserted form, one semicolon-separated entry per slave.
            Assert.Equal("'256:010F3E7A;256:0307F00A;256:2503FF0A'", Set(master).GetParameter(400).Value);
            dialog.Close();
        }

        [Fact]
        public void CompileReportsSlavesThatShareAnAddressOrNeedAnM4Master()
        {
            Devices.Messages.Install();
            DeviceObject master = Devices.Add("\"Demo ASi Master\"");
            // The build needs an Application below the master, and the build command names it by
            // path.
            Host.Batch("object addbelow " + master.MetaObject.Name + " Application");
            DeviceObject first = AddSlave(master);
            DeviceObject second = AddSlave(master);
            // Parameter 300 of the master's device parameters takes the master profile, M0, as the
            // expected message names it.
            master.DeviceParameterSet.GetParameter(300).Value = "M0";
            // Writing the address straight into the parameters bypasses the page check, so both
            // slaves now use address 1.
            Set(second).GetParameter(256).SubElements["Address"].Value = "1";
            Set(first).GetParameter(256).SubElements["Profile"].Value = "16#7A55";
            // Clearing the build category first leaves only this build's messages to read.
            SystemInstances.MessageStorage.ClearMessages(PELTELOR.ElreVia.Core.Messages.BuildMessageCategory.Instance);
            Host.Batch("build application " + master.MetaObject.Name + "/Application");
            string[] errors = SystemInstances.MessageStorage.GetMessages(PELTELOR.ElreVia.Core.Messages.BuildMessageCategory.Instance).Select(m => m.Text).ToArray();
            // Other tests take the project's first application as theirs.
            SystemInstances.ObjectMgr.RemoveObject(master.MetaObject.ProjectHandle, master.MetaObject.ObjectGuid);
            Assert.Contains("The slave " + first.MetaObject.Name + " uses combined transactions, which the master profile M0 does not support.", errors);
            // Both slaves at address 1 are reported, so the clash message appears twice.
            Assert.Equal(2, errors.Count(e => e == "The address is used by another slave."));
        }
    }
}
