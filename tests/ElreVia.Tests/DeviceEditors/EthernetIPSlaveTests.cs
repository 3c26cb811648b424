/*
 * Checks the EtherNet/IP slave editor of the demo adapter and the parameter-set adapter that reads
 * typed values, offline and while logged in. The offline tests list channels by the section of
 * their parameters, drive the page's text boxes and numeric fields, save the editor and read the
 * stored values back. The adapter tests read numbers, ranges, booleans and IP addresses from
 * parameter sets and write them back. The online class shares a controller fixture and the Options
 * collection. It logs the application in, starts it and checks the status group box through the
 * model its text boxes are bound to.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceEditor.Util;
using PELTELOR.ElreVia.DeviceEditorEthernetIPSlave;
using PELTELOR.ElreVia.DeviceObject;
using Xunit;

namespace ElreVia.Tests.DeviceEditors
{
    using Devices = ElreVia.Tests.Devices.Devices;

    /// <summary>The EtherNet/IP slave editor (057) on the demo adapter.</summary>
    public class EthernetIPSlaveTests : System.IDisposable
    {
        public void Dispose() => DeviceEditorPages.CloseAll();

        /// <summary>
        /// The cast throws InvalidCastException if the connector's host set does not implement
        /// IParameterSet2. It is internal so the online class can share it.
        /// </summary>
        internal static IParameterSet2 Set(DeviceObject device) => (IParameterSet2)device.Connectors.OfType<IConnector>().Single().HostParameterSet;

        /// <summary>
        /// Lists one section's parameters as Identifier=Id in set order. Parameters without a
        /// section fail the null-conditional check and are skipped.
        /// </summary>
        private static string[] Section(DeviceObject device, string stSection) =>
            Set(device).OfType<IParameter>().Where(p => p.Section?.Name == stSection).Select(p => p.Identifier + "=" + p.Id).ToArray();

        [Fact]
        public void NewAdapterGetsTheIOWordsOfItsAssemblySizes()
        {
            DeviceObject device = Devices.Add("\"Demo EtherNet/IP Adapter\"");
            // The adapter's default sizes give two input words, with ids counting up from 1000,
            // and one output word at 2000.
            Assert.Equal(new[] { "IW0=1000", "IW1=1001" }, Section(device, "Input"));
            Assert.Equal(new[] { "QW0=2000" }, Section(device, "Output"));
        }

        [Fact]
        public void PageEditsTheAssembliesAndRefusesAnInstanceThatIsNoByte()
        {
            Devices.Messages messages = Devices.Messages.Install();
            DeviceObject device = Devices.Add("\"Demo EtherNet/IP Adapter\"");
            GenericDeviceEditor editor = DeviceEditorPages.Open(device);
            Assert.Equal(new[] { "Overview", "EtherNet/IP Slave" }, editor.Pages.Select(p => p.PageName));
            Control page = DeviceEditorPages.Page(editor, "EtherNet/IP Slave").Control;
            TextBox inputInstance = DeviceEditorPages.Find<TextBox>(page, "inputInstanceTextBox");
            NumericUpDown inputSize = DeviceEditorPages.Find<NumericUpDown>(page, "inputSizeNumericUpDown");
            Assert.Equal("100", inputInstance.Text);
            Assert.Equal(64, inputSize.Maximum);

            inputInstance.Text = "120";
            inputSize.Value = 4;
            DeviceEditorPages.Find<TextBox>(page, "outputInstanceTextBox").Text = "300";
            // The model is reached through the binding's BindingSource. Its indexer returns the
            // validation message for a property name, and 300 is refused.
            EthernetIPSlaveModel model = (EthernetIPSlaveModel)((BindingSource)inputInstance.DataBindings[0].DataSource).DataSource;
            Assert.Equal("Value is out of range.", model["OutputAssemblyInstance"]);
            // Save(true) stores the new input instance and size. Parameter 1 stays 150, not the
            // refused 300.
            editor.Save(true);

            IParameterSet2 set = Set(device);
            Assert.Equal("120", set.GetParameter(0).Value);
            Assert.Equal("4", set.GetParameter(2).Value);
            Assert.Equal("150", set.GetParameter(1).Value);
            // The input section grows to four words, matching the new size of 4, with ids 1000 to
            // 1003.
            Assert.Equal(new[] { "IW0=1000", "IW1=1001", "IW2=1002", "IW3=1003" }, Section(device, "Input"));
            Assert.Empty(messages.Errors);
        }

        [Fact]
        public void AdaptersReadIecLiteralsWithinTheirTypeAndWriteBooleansAsIec()
        {
            DeviceObject controller = Devices.Add("\"Demo Controller\"");
            ParameterSetAdapter adapter = new ParameterSetAdapter((IParameterSet2)controller.DeviceParameterSet);
            // readRange takes the minimum and maximum given for parameter 1, here 1 and 1000.
            RangeParameter<uint> cycle = adapter.readRange<uint>(1);
            Assert.Equal((1u, 1000u), (cycle.Minimum, cycle.Maximum));
            // 16#3E8 is the IEC hex literal for 1000. It fits a ushort but not a byte, and the
            // byte read gives 0 rather than the wrapped value 232.
            controller.DeviceParameterSet.GetParameter(1).Value = "16#3E8";
            Assert.Equal((ushort)1000, adapter.readNumber<ushort>(1).NumericValue);
            Assert.Equal((byte)0, adapter.readNumber<byte>(1).NumericValue);
            Assert.True(adapter.readBool(2).BooleanValue);
            // A boolean is written as the IEC literal FALSE and reads back as false.
            adapter.write(2, false);
            Assert.Equal("FALSE", controller.DeviceParameterSet.GetParameter(2).Value);
            Assert.False(adapter.readBool(2).BooleanValue);
        }

        [Fact]
        public void IPAddressParameterReadsFourBytesAndAnAddressWithAPartAbove255IsRefused()
        {
            DeviceObject module = Devices.Add("\"Demo IO Module\"");
            ParameterSetAdapter adapter = new ParameterSetAdapter((IParameterSet2)module.Connectors.OfType<IConnector>().Single().HostParameterSet);
            // Parameter 1000 of the module's connector reads as four address bytes.
            Assert.Equal(new byte[] { 192, 168, 0, 20 }, adapter.readIP(1000).AddressBytes);
            adapter.write(1000, new byte[] { 10, 0, 0, 5 });
            Assert.Equal(new byte[] { 10, 0, 0, 5 }, adapter.readIP(1000).AddressBytes);
            // A parameter id that the set lacks gives a result whose Exists is false, not an
            // exception.
            Assert.False(adapter.readIP(4711).Exists);

            // A string with a part above 255, or with only three parts, throws ArgumentException,
            // and the stored address stays 10.0.0.5.
            Assert.Throws<ArgumentException>(() => adapter.write(1000, "[10, 0, 0, 300]"));
            Assert.Throws<ArgumentException>(() => adapter.write(1000, "[10, 0, 5]"));
            Assert.Equal(new byte[] { 10, 0, 0, 5 }, adapter.readIP(1000).AddressBytes);
        }
    }

    /// <summary>The online status of the EtherNet/IP slave page while its application runs on the controller stand-in.</summary>
    [Collection("Options")]
    public class EthernetIPSlaveOnlineTests : IClassFixture<ElreVia.Tests.Online.ControllerFixture>, System.IDisposable
    {
        public void Dispose() => DeviceEditorPages.CloseAll();

        private static IParameterSet2 Set(DeviceObject device) => EthernetIPSlaveTests.Set(device);

        /// <summary>The value that the text box shows: the property of the model it is bound to (Mono's text boxes do not follow a model's PropertyChanged).</summary>
        private static object Bound(Control page, string stTextBox)
        {
            // Assumes the text box has at least one binding whose DataSource is a BindingSource,
            // and uses the first binding.
            Binding binding = DeviceEditorPages.Find<TextBox>(page, stTextBox).DataBindings[0];
            object model = ((BindingSource)binding.DataSource).DataSource;
            // Reads the bound property by reflection. GetProperty returns null if the member is no
            // public property, and the call here would then throw.
            return model.GetType().GetProperty(binding.BindingMemberInfo.BindingField).GetValue(model);
        }

        [Fact]
        public void StatusShowsWhatTheAdapterReportsWhileLoggedIn()
        {
            DeviceObject device = Devices.Add("\"Demo EtherNet/IP Adapter\"");
            // Parameters 0 and 10 are set to 7 and 40 before the editor opens. These are the
            // values the status shows below.
            Set(device).GetParameter(0).Value = "7";
            Set(device).GetParameter(10).Value = "40";
            GenericDeviceEditor editor = DeviceEditorPages.Open(device);
            Control page = DeviceEditorPages.Page(editor, "EtherNet/IP Slave").Control;
            GroupBox status = DeviceEditorPages.Find<GroupBox>(page, "currentSettingsGroupBox");
            // The status group stays hidden offline, and also after login until the application is
            // started.
            Assert.False(status.Visible);
            Host.Batch("online code App1 7F01");
            Host.Batch("online login App1 ForceDownload");
            try
            {
                Assert.False(status.Visible);
                Host.Batch("online send START App1");
                // Only once START is sent does the group show the adapter's values: the instance 7
                // as a byte, size 2, and the interval 40 as a uint.
                Assert.True(status.Visible);
                Assert.Equal((byte)7, Bound(page, "statusInputAssemblyTextBox"));
                Assert.Equal((byte)2, Bound(page, "statusInputAssemblySizeTextBox"));
                Assert.Equal(40u, Bound(page, "requestPacketIntervallTextBox"));
            }
            finally
            {
                // Logging out in finally keeps a failed assertion from leaving App1 logged in for
                // the next test in the collection.
                Host.Batch("online logout App1");
            }
            Assert.False(status.Visible);
        }
    }
}
