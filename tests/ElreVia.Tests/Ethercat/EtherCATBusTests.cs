/*
 * Builds a small EtherCAT bus in the primary project for each test, then checks what the slave
 * editor page saves and what the bus export writes. The constructor imports the inline ESI through
 * the converter and loads each converted description from a memory stream. It then adds a
 * controller, a master below it and the two converted slaves below the master. Dispose closes the
 * editors, puts back the message service that Messages.Install replaced, and removes the
 * controller, below which everything else sits. The tests read results either from the slave
 * connector's parameter set (Slave) or from the XML that Export reads back after the batch export
 * command.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using ElreVia.Tests.DeviceEditors;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;
using Xunit;

namespace ElreVia.Tests.Ethercat
{
    /// <summary>062 on slaves converted from an ESI file, below the demo master: the slave page, and the export of the bus.</summary>
    [Collection("Options")]
    public class EtherCATBusTests : IDisposable
    {
        /// <summary>
        /// Two devices. The drive has two mailbox sync managers, a Control RxPdo on SM2 and a
        /// Status TxPdo on SM3. Its Velocity TxPdo has no Sm, and only the DcSync mode's list
        /// assigns it to SM3. It also has four CoE init commands for the PS transition and two DC
        /// op modes. The second device has one output SM and two one-bit RxPdos on SM0, the second
        /// one named with a '|'. The init data are 2, 4, 8 and 10 bytes long, and one comment holds
        /// a ';'.
        /// </summary>
        internal const string Esi = @"<EtherCATInfo><Vendor><Id>#x0EA2</Id><Name>Example</Name></Vendor><Descriptions><Devices>
<Device><Type ProductCode=""#x00091000"" RevisionNo=""#x00010000"">EX9100</Type><Name>EX9100 Drive</Name>
<Sm StartAddress=""#x1000"" ControlByte=""#x26"" DefaultSize=""128"" Enable=""1"">MBoxOut</Sm><Sm StartAddress=""#x1080"" ControlByte=""#x22"" DefaultSize=""128"" Enable=""1"">MBoxIn</Sm>
<Sm StartAddress=""#x1100"" ControlByte=""#x64"" Enable=""1"">Outputs</Sm><Sm StartAddress=""#x1180"" ControlByte=""#x20"" Enable=""1"">Inputs</Sm>
<RxPdo Sm=""2""><Index>#x1600</Index><Name>Control</Name><Entry><Index>#x7000</Index><SubIndex>1</SubIndex><BitLen>16</BitLen><Name>Controlword</Name><DataType>UINT</DataType></Entry><Entry><Index>#x7000</Index><SubIndex>2</SubIndex><BitLen>32</BitLen><Name>Target</Name><DataType>DINT</DataType></Entry></RxPdo>
<TxPdo Sm=""3""><Index>#x1A00</Index><Name>Status</Name><Entry><Index>#x6000</Index><SubIndex>1</SubIndex><BitLen>16</BitLen><Name>Statusword</Name><DataType>UINT</DataType></Entry><Entry><Index>#x6000</Index><SubIndex>2</SubIndex><BitLen>32</BitLen><Name>Position</Name><DataType>DINT</DataType></Entry></TxPdo>
<TxPdo><Index>#x1A01</Index><Name>Velocity</Name><Entry><Index>#x6010</Index><SubIndex>1</SubIndex><BitLen>32</BitLen><Name>Velocity</Name><DataType>DINT</DataType></Entry></TxPdo>
<Mailbox><CoE><InitCmd><Transition>PS</Transition><Index>#x8000</Index><SubIndex>1</SubIndex><Data>0A00</Data><Comment>Mode</Comment></InitCmd><InitCmd><Transition>PS</Transition><Index>#x8000</Index><SubIndex>2</SubIndex><Data>E8030000</Data><Comment>Limit</Comment></InitCmd><InitCmd><Transition>PS</Transition><Index>#x8001</Index><SubIndex>0</SubIndex><Data>FFFFFFFFFFFFFFFF</Data><Comment>Mask; all</Comment></InitCmd><InitCmd><Transition>PS</Transition><Index>#x8002</Index><SubIndex>0</SubIndex><Data>0102030405060708090A</Data><Comment>Key</Comment></InitCmd></CoE></Mailbox>
<Dc><OpMode><Name>FreeRun</Name><Desc>FreeRun</Desc><AssignActivate>#x0</AssignActivate></OpMode>
<OpMode><Name>DcSync</Name><Desc>DC synchron</Desc><AssignActivate>#x300</AssignActivate><CycleTimeSync0 Factor=""1"">0</CycleTimeSync0><ShiftTimeSync0>0</ShiftTimeSync0><Sm No=""3""><Pdo>#x1A00</Pdo><Pdo>#x1A01</Pdo></Sm></OpMode></Dc></Device>
<Device><Type ProductCode=""#x00020010"" RevisionNo=""#x00010000"">EX2010</Type><Name>EX2010 Outputs</Name><Sm StartAddress=""#x0F00"" ControlByte=""#x44"" Enable=""1"">Outputs</Sm>
<RxPdo Sm=""0""><Index>#x1600</Index><Name>Channel 1</Name><Entry><Index>#x7000</Index><SubIndex>1</SubIndex><BitLen>1</BitLen><Name>Output</Name><DataType>BOOL</DataType></Entry></RxPdo>
<RxPdo Sm=""0""><Index>#x1601</Index><Name>Channel|2</Name><Entry><Index>#x7010</Index><SubIndex>1</SubIndex><BitLen>1</BitLen><Name>Output</Name><DataType>BOOL</DataType></Entry></RxPdo></Device>
</Devices></Descriptions></EtherCATInfo>";

        /// <summary>
        /// Saved before Messages.Install runs, so Dispose can give the engine its previous message
        /// service back.
        /// </summary>
        private readonly IMessageService _messagesBefore;
        /// <summary>
        /// Handle of the primary project, passed to every object-manager call; _plc is the root
        /// that Dispose removes.
        /// </summary>
        internal readonly int _nProject;
        internal readonly DeviceObject _plc;
        internal readonly DeviceObject _master;
        internal readonly DeviceObject _drive;
        internal readonly DeviceObject _outputs;

        public EtherCATBusTests()
        {
            _nProject = Host.PrimaryProject().Handle;
            _messagesBefore = SystemInstances.MessageService;
            Devices.Devices.Messages.Install();
            // converted as the repository's install does, without installing them in the shared repository
            IDeviceDescriptionConverter converter = ComponentManager.Singleton.CreateInstance<IDeviceDescriptionConverter>(TypeGuidAttribute.FromType(typeof(PELTELOR.ElreVia.Ethercat.EthercatDeviceDescriptionConverter)).Guid);
            // Import must succeed. The converter then hands out the converted descriptions by
            // index: 0 becomes the drive and 1 the output device, in the order of the ESI's Device
            // elements.
            Assert.True(converter.Import(new MemoryStream(System.Text.Encoding.UTF8.GetBytes(Esi)), "slaves.xml"));
            DeviceObject[] slaves = Enumerable.Range(0, 2).Select(i =>
            {
                MemoryStream description = new MemoryStream();
                converter.GetDeviceDescription(i, description);
                // Writing the description leaves the stream positioned at its end, so it is
                // rewound before Load reads it; without this Load would read nothing.
                description.Position = 0;
                return PELTELOR.ElreVia.DeviceObject.DeviceDescription.Load(description, "slaves.xml").CreateDevice();
            }).ToArray();
            // The controller gets an empty parent guid, the master goes below it and both slaves
            // below the master. The names BusPLC and Bus form the path that the export command
            // takes.
            _plc = Add(Guid.Empty, Create("Demo Controller"), "BusPLC");
            _master = Add(_plc.MetaObject.ObjectGuid, Create("Demo EtherCAT Master"), "Bus");
            _drive = Add(_master.MetaObject.ObjectGuid, slaves[0], "Drive");
            _outputs = Add(_master.MetaObject.ObjectGuid, slaves[1], "Outputs");
        }

        /// <summary>
        /// Looks a description up by its name and creates a fresh device object from it; the cast
        /// throws if the found description is of another type.
        /// </summary>
        private static DeviceObject Create(string stName) => ((PELTELOR.ElreVia.DeviceObject.DeviceDescription)DeviceObjectFactory.FindDescription(new[] { stName })).CreateDevice();

        private DeviceObject Add(Guid parent, DeviceObject device, string stName)
        {
            // Every object gets a new guid, so two devices created from one description (the demo
            // slave test adds a third slave) never clash.
            SystemInstances.ObjectMgr.AddObject(_nProject, parent, Guid.NewGuid(), device, stName, -1);
            return device;
        }

        public void Dispose()
        {
            // Editors are closed first, while the objects they show still exist.
            DeviceEditorPages.CloseAll();
            ((IEngine2)SystemInstances.Engine).SetMessageService(_messagesBefore);
            // Only the controller is removed; the master and slaves were all added below it.
            SystemInstances.ObjectMgr.RemoveObject(_nProject, _plc.MetaObject.ObjectGuid);
        }

        /// <summary>
        /// Single throws unless the device has exactly one connector of module type 65. That
        /// connector's host parameter set holds what the slave page saves, read by parameter id.
        /// </summary>
        internal static IParameterSet Slave(DeviceObject device) => device.Connectors.Cast<IConnector>().Single(c => c.ModuleType == 65).HostParameterSet;

        [Fact]
        public void AddressesExpertSettingsAndADistributedClockModeWithItsPdoAssignmentAreSavedToTheSlave()
        {
            GenericDeviceEditor editor = DeviceEditorPages.Open(_drive);
            Control page = DeviceEditorPages.Page(editor, "EtherCAT Slave").Control;
            // DoEvents pumps pending window messages, so work the page queued while opening runs
            // before the parameters are read.
            Application.DoEvents();
            IParameterSet slave = Slave(_drive);
            // Before the DC mode changes, only the Status PDO's two entries are assigned on SM3,
            // so parameter 0x28 holds 2.
            Assert.Equal("2 inputs", slave.GetParameter(0x28).Value + " inputs");

            // The address, expert flag and SDO access time are set before the DC mode; the
            // Save(true) below writes them all to the slave at once.
            DeviceEditorPages.Find<NumericUpDown>(page, "_numETCAdr").Value = 1005;
            DeviceEditorPages.Find<CheckBox>(page, "_ckbExpert").Checked = true;
            DeviceEditorPages.Find<NumericUpDown>(page, "_numSDOAccess").Value = 2500;
            ComboBox dc = DeviceEditorPages.Find<ComboBox>(page, "_cbSelectDC");
            // The combo lists the op modes' Desc texts, not their Name: the DcSync mode shows as
            // "DC synchron".
            Assert.Equal(new[] { "FreeRun", "DC synchron" }, dc.Items.Cast<string>());
            Assert.Equal("FreeRun", dc.SelectedItem);
            dc.SelectedItem = "DC synchron";
            DeviceEditorPages.Find<CheckBox>(page, "_ckbRegister400").Checked = true;
            DeviceEditorPages.Find<NumericUpDown>(page, "_numReg400").Value = 1000;
            editor.Save(true);

            // Each page value comes back under its own id: the address 1005 in 1, the expert
            // checkbox as TRUE in 3 (case ignored), 2500 in 7, and the register value 1000 in 14.
            Assert.Equal("1005", slave.GetParameter(1).Value);
            Assert.Equal("TRUE", slave.GetParameter(3).Value, StringComparer.OrdinalIgnoreCase);
            Assert.Equal("2500", slave.GetParameter(7).Value);
            Assert.Equal("1000", slave.GetParameter(14).Value);
            // the mode enables the clock and Sync0 at the bus cycle (4000 µs), and assigns the velocity PDO: three inputs
            Assert.Equal(new[] { "1", "1", "4000", "'x 1'" }, new[] { 20, 21, 23, 27 }.Select(id => slave.GetParameter(id).Value));
            // 3 = Statusword and Position of Status, plus Velocity, which the DcSync mode's Sm 3
            // list adds.
            Assert.Equal("3", slave.GetParameter(0x28).Value);
            // The assigned input entries sit from id 0x10001 on, in assignment order, each
            // identified as "PDO name" plus "entry name".
            Assert.Equal(new[] { "Status Statusword", "Status Position", "Velocity Velocity" }, Enumerable.Range(1, 3).Select(i => slave.GetParameter(0x10000 + i).Identifier));

            // Sync1 by hand: a cycle that is no multiple of Sync0's is refused, a multiple stored
            DeviceEditorPages.Find<CheckBox>(page, "_ckbSync1").Checked = true;
            // The user-defined radio button makes the Sync1 cycle field editable by hand.
            DeviceEditorPages.Find<RadioButton>(page, "_rbSync1UserDefined").Checked = true;
            NumericUpDown sync1 = DeviceEditorPages.Find<NumericUpDown>(page, "_numCycleTimeSync1");
            // The page keeps its ErrorProvider in a non-public field, read by reflection to see
            // the message set on the Sync1 field.
            ErrorProvider errors = (ErrorProvider)page.GetType().GetField("errorProvider", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(page);
            // 6000 is 1.5 times the Sync0 cycle of 4000, so it is refused and not stored. 8000 is
            // exactly 2 times 4000, so it is stored in parameter 24.
            sync1.Value = 6000;
            Assert.Equal("The value is not allowed.", errors.GetError(sync1));
            // Parameter 24 may not exist yet, so Contains is checked before reading it; either way
            // it must not hold 6000.
            Assert.NotEqual("6000", slave.Contains(24) ? slave.GetParameter(24).Value : null);
            sync1.Value = 8000;
            // The error text is reset to the empty string once the value is allowed.
            Assert.Equal("", errors.GetError(sync1));
            Assert.Equal("8000", slave.GetParameter(24).Value);

            // the clock switched off by hand: a mode of its own
            DeviceEditorPages.Find<CheckBox>(page, "_ckbDCEnable").Checked = false;
            // Saving writes the unchecked clock enable into parameter 20 as 0.
            editor.Save(true);
            Assert.Equal("0", slave.GetParameter(20).Value);
            Assert.Equal("User defined", dc.SelectedItem);
        }

        /// <summary>
        /// The repository's demo slave is added beside the converted ones and has no ESI. The
        /// address 1007 and the DC enable checkbox, shown once expert settings are on, must reach
        /// parameters 1 and 20.
        /// </summary>
        [Fact]
        public void TheRepositorysDemoSlaveIsSavedWithItsChangedAddress()
        {
            DeviceObject demo = Add(_master.MetaObject.ObjectGuid, Create("Demo EtherCAT Slave"), "Demo");
            GenericDeviceEditor editor = DeviceEditorPages.Open(demo);
            Control page = DeviceEditorPages.Page(editor, "EtherCAT Slave").Control;
            DeviceEditorPages.Find<NumericUpDown>(page, "_numETCAdr").Value = 1007;
            DeviceEditorPages.Find<CheckBox>(page, "_ckbExpert").Checked = true;
            DeviceEditorPages.Find<CheckBox>(page, "_ckbDCEnable").Checked = true;
            editor.Save(true);
            Assert.Equal(new[] { "1007", "1" }, new[] { 1, 20 }.Select(id => Slave(demo).GetParameter(id).Value));
        }

        /// <summary>
        /// The startup table lists the drive's four CoE init commands. Edits go to slave parameters
        /// from 0x3000 on, and the export writes them back as init command data.
        /// </summary>
        [Fact]
        public void StartupParametersOfTheEsiAreEditedInTheirTableAndAValueTheirTypeDoesNotTakeIsRefused()
        {
            Control page = DeviceEditorPages.Page(DeviceEditorPages.Open(_drive), "Startup Parameters").Control;
            var model = DeviceEditorPages.Find<PELTELOR.ElreVia.Controls.Controls.TreeTableView>(page, "_view").Model;
            // The table's rows are the children of its model's sentinel root. Columns 0, 2, 3 and
            // 4 give number, comment, value and bit length. The ESI data read as little-endian:
            // 0A00 shows as 10 and E8030000 as 1000. The bit lengths match the data's byte counts:
            // 2 bytes give 16, 10 bytes give 80.
            var rows = Enumerable.Range(0, model.Sentinel.ChildCount).Select(i => model.Sentinel.GetChild(i)).ToArray();
            // a value of 64 bits above the signed range, data longer than 64 bits as it is, a ';' in a comment
            Assert.Equal(new[] { "1 Mode 10 16", "2 Limit 1000 32", "3 Mask; all 18446744073709551615 64", "4 Key 0102030405060708090A 80" }, rows.Select(r => string.Join(" ", new[] { 0, 2, 3, 4 }.Select(c => r.GetValue(c).ToString()))));

            // 16#14 is the literal for 20, stored as the 16-bit little-endian data 1400.
            rows[0].SetValue(3, "16#14");
            // Column 8 takes the new comment and column 5 a flag, both on the Limit row.
            rows[1].SetValue(8, "upper; limit");
            rows[1].SetValue(5, true);
            // 70000 doesn't fit the row's 16 bits (at most 65535), so SetValue throws and the row
            // keeps 16#14.
            Assert.Throws<InvalidOperationException>(() => rows[0].SetValue(3, "70000"));
            // Each row is stored as one ';'-separated string. The 16- and 32-bit rows are typed
            // WORD and DWORD. Column 5's flag shows as the True after the transition. The ';' in
            // the new comment is written as %3B so it cannot split the fields, and the last field
            // keeps the ESI's comment.
            Assert.Equal(new[] { "8000;1;16;WORD;1400;Mode;PS;False;False;0;Mode", "8000;2;32;DWORD;E8030000;upper%3B limit;PS;True;False;0;Limit" }, new[] { 0x3000, 0x3001 }.Select(id => Slave(_drive).GetParameter(id).Value));
            // the master writes them as the slave starts
            XmlDocument doc = Export();
            // Init data come out as hex: the edited Mode row as 1400, and the rows left alone
            // exactly as in the ESI.
            Assert.Equal(new[] { "1400", "E8030000", "FFFFFFFFFFFFFFFF", "0102030405060708090A" }, Texts(doc, "/EtherCATConfig/Config/Slave/Mailbox/CoE/InitCmds/InitCmd/Data"));
            // Comments are written unescaped, so the ';' comes back as typed.
            Assert.Equal(new[] { "Mode", "upper; limit", "Mask; all", "Key" }, Texts(doc, "/EtherCATConfig/Config/Slave/Mailbox/CoE/InitCmds/InitCmd/Comment"));
        }

        /// <summary>
        /// Writes to a fixed file under the temp directory. The previous file is deleted first, so
        /// an export that writes nothing can't load a stale one; File.Delete does nothing when the
        /// file is missing.
        /// </summary>
        private XmlDocument Export()
        {
            string stFile = Path.Combine(Path.GetTempPath(), "ElreViaEsi", "bus.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(stFile));
            File.Delete(stFile);
            Host.Batch("ethercat export BusPLC/Bus \"" + stFile + "\"");
            XmlDocument doc = new XmlDocument();
            doc.Load(stFile);
            return doc;
        }

        /// <summary>
        /// Inner texts of all nodes the XPath selects, in document order.
        /// </summary>
        private static string[] Texts(XmlDocument doc, string stPath) => doc.SelectNodes(stPath).Cast<XmlNode>().Select(n => n.InnerText).ToArray();

        /// <summary>
        /// The bus is exported under the master's path; slaves appear in bus order.
        /// </summary>
        [Fact]
        public void TheBusIsExportedWithItsSlavesAndTheirVariablesInTheProcessImage()
        {
            // by default (the master's auto-configuration) the addresses follow the place on the bus
            Slave(_outputs).GetParameter(1).Value = "1010";
            XmlDocument doc = Export();
            Assert.Equal(new[] { "Drive", "Outputs" }, Texts(doc, "/EtherCATConfig/Config/Slave/Info/Name"));
            // The slaves get 1001 and 1002 from their place on the bus, not the 1010 just set on
            // the second one.
            Assert.Equal(new[] { "1001", "1002" }, Texts(doc, "/EtherCATConfig/Config/Slave/Info/PhysAddr"));
            // Each input variable's child texts are joined: name, type, bit size and bit offset.
            // Only Status is an input PDO here, because only the DcSync mode assigns Velocity and
            // this test never selects it.
            Assert.Equal(new[] { "Drive.Status Statusword UINT 16 0", "Drive.Status Position DINT 32 16" },
                doc.SelectNodes("//ProcessImage/Inputs/Variable").Cast<XmlNode>().Select(v => string.Join(" ", v.ChildNodes.Cast<XmlNode>().Select(c => c.InnerText))));
            // the outputs slave's two bits follow the drive's six bytes
            Assert.Equal(new[] { "0", "16", "48", "49" }, Texts(doc, "//ProcessImage/Outputs/Variable/BitOffs"));
            // The '|' of the PDO name is kept as it is inside "Slave.PDO entry".
            Assert.Equal("Outputs.Channel|2 Output", Texts(doc, "//ProcessImage/Outputs/Variable/Name")[3]);
            // Inputs take 6 bytes (16 + 32 bits). Outputs take the drive's 48 bits plus 2 one-bit
            // outputs, 50 bits in all, which rounds up to 7 bytes.
            Assert.Equal(new[] { "6", "7" }, Texts(doc, "//ProcessImage/*/ByteSize"));
            // The second slave's output FMMU starts 6 logical bytes after the drive's: 16777222 −
            // 16777216 = 6, the drive's output size.
            Assert.Equal(new[] { "16777216", "16777222" }, Texts(doc, "/EtherCATConfig/Config/Slave/Fmmu[@Type='Outputs']/LogStartAddr"));

            // without it the slaves' own
            _master.Connectors.Cast<IConnector>().Single(c => c.ModuleType == 64).HostParameterSet.GetParameter(1002).Value = "0";
            // With parameter 1002 of the master's module-type-64 connector set to 0, the export
            // takes each slave's own address: the drive's 1001 and the 1010 set above.
            Assert.Equal(new[] { "1001", "1010" }, Texts(Export(), "/EtherCATConfig/Config/Slave/Info/PhysAddr"));

            // A path that names the controller and not a master is refused with an
            // ArgumentException carrying this message.
            Assert.Equal("'BusPLC' is no EtherCAT master.", Assert.Throws<ArgumentException>(() => Host.Batch("ethercat export BusPLC bus.xml")).Message);
        }
    }
}
