/*
 * Tests the Modbus serial slave editor on two versions of the demo device. The first test maps
 * variables onto elements of the input register parameter and changes the counts on the page. It
 * checks that the channel arrays are resized with the old mappings kept. The second starts from an
 * older version with one channel per register and checks that its page leaves those channels
 * alone. It then updates the device and checks that the channels become array elements that keep
 * their mappings and manual addresses.
 */
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;
using Xunit;

namespace ElreVia.Tests.DeviceEditors
{
    using Devices = ElreVia.Tests.Devices.Devices;

    /// <summary>The Modbus serial slave editor (012): its page, its register channels and its device update.</summary>
    public class ModbusSerialSlaveTests : System.IDisposable
    {
        public void Dispose() => DeviceEditorPages.CloseAll();

        /// <summary>
        /// Single throws unless the device has exactly one IConnector.
        /// </summary>
        private static IParameterSet Set(DeviceObject device) => device.Connectors.OfType<IConnector>().Single().HostParameterSet;

        private static NumericUpDown Field(Control page, string stName) => DeviceEditorPages.Find<NumericUpDown>(page, stName);

        [Fact]
        public void PageSetsRegistersAndStartAddressesAndTheChannelsKeepTheirMappings()
        {
            Devices.Messages messages = Devices.Messages.Install();
            DeviceObject device = Devices.Add("\"Demo Modbus Serial Slave\"");
            GenericDeviceEditor editor = DeviceEditorPages.Open(device);
            Assert.Equal(new[] { "Overview", "Modbus Serial Slave" }, editor.Pages.Select(p => p.PageName));
            Control page = DeviceEditorPages.Page(editor, "Modbus Serial Slave").Control;
            IParameterSet set = Set(device);
            // Element 1 of parameter 1000 gets one mapping and bit 3 of element 0 gets another, so
            // the resize can be checked to keep both.
            set.GetParameter(1000).SubElements[1].IoMapping.VariableMappings.AddMapping("Application.PLC_PRG.wSpeed", true);
            set.GetParameter(1000).SubElements[0].SubElements[3].IoMapping.VariableMappings.AddMapping("Application.PLC_PRG.xReady", false);

            Assert.Equal(2, Field(page, "_nudInputs").Value);
            // Raising the inputs from 2 to 4 resizes parameter 1000 at once. The outputs become
            // one word.
            Field(page, "_nudInputs").Value = 4;
            Field(page, "_nudOutputs").Value = 1;
            Field(page, "_nudCoils").Value = 100;
            Field(page, "_nudHoldingRegister").Value = 16;

            Assert.Equal("4", set.GetParameter(10).Value);
            Assert.Equal("100", set.GetParameter(30).SubElements["Coils"].Value);
            Assert.Equal("16", set.GetParameter(30).SubElements["HoldingRegister"].Value);
            IParameter inputs = set.GetParameter(1000);
            // Four 16-bit words give 64 bits, and the new element 3 starts with no mapping.
            Assert.Equal("ARRAY[0..3] OF WORD", inputs.BaseType);
            Assert.Equal(64, inputs.GetBitSize());
            Assert.Equal("Application.PLC_PRG.wSpeed", inputs.SubElements[1].IoMapping.VariableMappings[0].Variable);
            Assert.Equal("Application.PLC_PRG.xReady", inputs.SubElements[0].SubElements[3].IoMapping.VariableMappings[0].Variable);
            Assert.Equal(0, inputs.SubElements[3].IoMapping.VariableMappings.Count);
            // One output word gives 16 bits, and parameter 2000 stays an output channel.
            Assert.Equal(16, set.GetParameter(2000).GetBitSize());
            Assert.Equal(ChannelType.Output, set.GetParameter(2000).ChannelType);
            Assert.Empty(messages.Errors);
        }

        [Fact]
        public void UpdateFromOneChannelPerRegisterMakesArraysThatKeepTheMappings()
        {
            // The device is added by the same three values the update command uses, at version
            // 1.0.0.0.
            DeviceObject device = Devices.Add("94 \"0EA1 7001\" 1.0.0.0");
            IParameterSet set = Set(device);
            // Parameter 1001 gets a mapping and bit 5 of parameter 1002 gets a manual address, so
            // both can be traced through the update.
            set.GetParameter(1001).IoMapping.VariableMappings.AddMapping("Application.PLC_PRG.wLevel", true);
            set.GetParameter(1002).SubElements[5].IoMapping.AutomaticIecAddress = false;
            set.GetParameter(1002).SubElements[5].IoMapping.IecAddress = "%IX20.5";

            // The old page has no start addresses and leaves the register channels alone.
            Control page = DeviceEditorPages.Page(DeviceEditorPages.Open(device), "Modbus Serial Slave").Control;
            // Coils cannot be set on this version's page. The outputs count goes to parameter 11,
            // while parameter 2000 stays a single WORD.
            Assert.False(Field(page, "_nudCoils").Enabled);
            Field(page, "_nudOutputs").Value = 2;
            Assert.Equal("2", set.GetParameter(11).Value);
            Assert.Equal("WORD", set.GetParameter(2000).BaseType);

            Host.Batch("device update " + device.MetaObject.Name + " 94 \"0EA1 7001\" 2.0.0.0");
            // The update replaces parameters 1001 and 1002 with elements 1 and 2 of a
            // three-element array at 1000. The mapping of 1001 and the manual address of bit 5 of
            // 1002 move with them.
            Assert.Equal("16#03050100", set.GetParameter(1).Value);
            Assert.Equal(new long[] { 1, 10, 11, 30, 1000, 2000 }, set.Cast<IParameter>().Select(p => p.Id).OrderBy(id => id));
            IParameter inputs = set.GetParameter(1000);
            Assert.Equal("ARRAY[0..2] OF WORD", inputs.BaseType);
            Assert.Equal("Application.PLC_PRG.wLevel", inputs.SubElements[1].IoMapping.VariableMappings[0].Variable);
            Assert.Equal("%IX20.5", inputs.SubElements[2].SubElements[5].IoMapping.IecAddress);
            // Output 2000 becomes an array of two words, matching the 2 stored in parameter 11
            // before the update.
            Assert.Equal("ARRAY[0..1] OF WORD", set.GetParameter(2000).BaseType);
        }
    }
}
