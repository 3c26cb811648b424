/*
 * Checks that EtherCAT slave information files become device descriptions. The first test drives a
 * separate console process that installs files, builds a bus and lists it. The second calls the
 * converter directly and loads what it produces. The shared XML holds an I/O slave with irregular
 * process data, two couplers with a slot for the same module, a coupler that repeats a product
 * code, and that module. Files go to a fixed folder under the temp path and are overwritten on
 * each run.
 */
using System;
using System.IO;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceObject;
using Xunit;

namespace ElreVia.Tests.Ethercat
{
    /// <summary>EtherCAT slave information files (ESI) installed as device descriptions through 062's converter.</summary>
    public class EsiConverterTests
    {
        /// <summary>
        /// RevisionNo values mix the #x hex form and plain decimal. The first slave's PDOs hold a
        /// gap entry, an entry mapped twice, and entries of 2 and 24 bits.
        /// </summary>
        private const string Slaves = @"<EtherCATInfo><Vendor><Id>#x0EA2</Id><Name LcId=""1031"">Beispiel</Name><Name LcId=""1033"">Example</Name></Vendor>
<Descriptions><Devices>
<Device><Type ProductCode=""#x00081234"" RevisionNo=""#x00020000"">EX2008</Type><Name>EX2008 Out</Name>
<RxPdo><Index>#x1600</Index><Name>Ch1</Name><Entry><Index>#x7000</Index><SubIndex>1</SubIndex><BitLen>1</BitLen><Name>Output</Name><DataType>BOOL</DataType></Entry><Entry><Index>0</Index><BitLen>7</BitLen></Entry></RxPdo>
<RxPdo><Index>#x1601</Index><Name>Ch1 again</Name><Entry><Index>#x7000</Index><SubIndex>1</SubIndex><BitLen>1</BitLen><Name>Output</Name></Entry></RxPdo>
<TxPdo><Index>#x1A00</Index><Name>AI</Name><Entry><Index>#x6000</Index><SubIndex>#x11</SubIndex><BitLen>16</BitLen><Name>Value</Name><DataType>INT</DataType></Entry><Entry><Index>#x6000</Index><SubIndex>2</SubIndex><BitLen>2</BitLen><Name>Limit</Name><DataType>BIT2</DataType></Entry><Entry><Index>#x6000</Index><SubIndex>3</SubIndex><BitLen>24</BitLen><Name>Raw</Name></Entry></TxPdo></Device>
<Device><Type ProductCode=""#x00005010"" RevisionNo=""1"">EX5010</Type><Name>EX5010 Coupler</Name><Slots><Slot><ModuleIdent>#x101</ModuleIdent></Slot></Slots></Device>
<Device><Type ProductCode=""#x00005030"" RevisionNo=""1"">EX5030</Type><Name>EX5030 Coupler</Name><Slots><Slot><ModuleIdent>#x101</ModuleIdent></Slot></Slots></Device>
<Device><Type ProductCode=""#x00005030"" RevisionNo=""1"">EX5030</Type><Name>EX5030 Coupler twice</Name></Device>
</Devices><Modules><Module><Type ModuleIdent=""#x101"">EXM-4DI</Type><Name>EXM 4DI</Name><TxPdo><Index>#x1A00</Index><Name>DI</Name><Entry><Index>#x6000</Index><SubIndex>1</SubIndex><BitLen>8</BitLen><Name>Inputs</Name><DataType>USINT</DataType></Entry></TxPdo></Module></Modules>
</Descriptions></EtherCATInfo>";

        private static string Save(string stName, string stText)
        {
            // Every file lands in the same folder and is overwritten, so tests must use distinct
            // file names to avoid reading each other's files.
            string stFolder = Path.Combine(Path.GetTempPath(), "ElreViaEsi");
            Directory.CreateDirectory(stFolder);
            string stPath = Path.Combine(stFolder, stName);
            File.WriteAllText(stPath, stText);
            return stPath;
        }

        [Fact]
        public void ConsoleModeInstallsSlavesAndModulesAndReportsABrokenFile()
        {
            // The renamed coupler and module give the names that the batch below adds devices by.
            string stFile = Save("console.xml", Slaves.Replace("EX5010 Coupler", "Console Coupler").Replace("EXM 4DI", "Console 4DI"));
            // The product code #xZZ is not a hex number, so this file fails to parse.
            string stBroken = Save("broken.xml", "<EtherCATInfo><Vendor><Id>2</Id></Vendor><Descriptions><Devices><Device><Type ProductCode=\"#xZZ\">X</Type></Device></Devices></Descriptions></EtherCATInfo>");
            var run = Launcher.Run("--noUI --profile=ElreVia",
                "device install " + stFile + "\ndevice install " + stBroken + "\nproject new Bus\nobject add Device \"Demo Controller\"\nobject addbelow Device Device \"Demo EtherCAT Master\"\n" +
                "object addbelow Device/Device Device \"Console Coupler\"\nobject addbelow Device/Device/Device Device \"Console 4DI\"\nobject addbelow Device/Device Device \"EX2008 Out\"\n" +
                "object addbelow Device/Device/Device_1 Device \"Console 4DI\"\nobject list\n");
            // The broken file and the misplaced module produce only error lines; the run still
            // ends with exit code 0.
            Assert.Equal(0, run.ExitCode);
            Assert.Contains("Installed 'EX2008 Out' (65 0EA2 00081234 Revision=16#00020000).", run.Out);
            // A repeated product code is installed under the same code with _1 appended, not
            // rejected.
            Assert.Contains("Installed 'EX5030 Coupler twice' (65 0EA2 00005030_1 Revision=16#00000001).", run.Out);
            Assert.Contains("Installed 'Console 4DI' (1066 0EA2 00000101 ).", run.Out);
            // Only the 2-bit entry is counted here; the gap and the duplicate mapping are not part
            // of this warning.
            Assert.Contains("EtherCAT ESI: Warning: EX2008 Out: 1 process data entries of a bit length that no IEC type takes were left out.", run.Err);
            // The parser reports the value upper-cased, #XZZ rather than #xZZ.
            Assert.Contains("Error: broken.xml: Could not parse value #XZZ", run.Err);
            Assert.DoesNotContain("EDS Converter: Error: console.xml", run.Err);
            // the module fits the coupler, not the slave without slots
            Assert.Contains("Batch: Error: A Device cannot be placed there.", run.Err);
            // Carriage returns are removed so the tree compares the same under either line ending.
            // Device_1 has no child, which confirms the refused add.
            Assert.Contains("Device (DeviceObject)\n  Device (DeviceObject)\n    Device (DeviceObject)\n      Device (DeviceObject)\n    Device_1 (DeviceObject)\n", run.Out.Replace("\r", ""));
        }

        [Fact]
        public void SlavesGetTheirProcessDataAndCouplersThatShareAModuleOneModuleInterface()
        {
            // Converted as the repository's install does, without installing it in the shared repository.
            Host.Start();
            // The converter is created fresh from its type GUID, so nothing it reads reaches the
            // shared repository.
            Guid guid = TypeGuidAttribute.FromType(typeof(PELTELOR.ElreVia.Ethercat.EthercatDeviceDescriptionConverter)).Guid;
            IDeviceDescriptionConverter converter = ComponentManager.Singleton.CreateInstance<IDeviceDescriptionConverter>(guid);
            string stFile = Save("slaves.xml", Slaves);
            using (FileStream stream = File.OpenRead(stFile))
                Assert.True(converter.Import(stream, stFile));
            // Four devices and one module make five descriptions, in file order with the module
            // last.
            Assert.Equal(5, converter.DeviceDescriptionCount);
            DeviceObject[] devices = Enumerable.Range(0, 5).Select(i =>
            {
                var description = new MemoryStream();
                converter.GetDeviceDescription(i, description);
                description.Position = 0;
                // Each description is written to memory, rewound and loaded as an installed file
                // would be, then turned into a device object.
                return DeviceDescription.Load(description, "slaves.xml").CreateDevice();
            }).ToArray();

            DeviceObject io = devices[0];
            Assert.Equal("Example", io.DeviceInfo.Vendor);
            Assert.Equal("EX2008", io.DeviceInfo.OrderNumber);
            // The slave gets exactly one connector.
            IConnector ethercat = Assert.Single(io.Connectors.Cast<IConnector>());
            Assert.Equal("Common.EtherCAT", ethercat.Interface);
            // the gap and the entry mapped twice are passed over, the 2-bit entry left out: two inputs, one output
            Assert.Equal(new[] { 0x10001L, 0x10002L, 0x20001L }, ethercat.HostParameterSet.Cast<IParameter>().Where(p => p.ChannelType != ChannelType.None).Select(p => p.Id));
            Assert.Equal(new[] { "2", "1" }, new[] { 40, 41 }.Select(id => ethercat.HostParameterSet.GetParameter(id).Value));
            IParameter output = ethercat.HostParameterSet.GetParameter(0x20001);
            // The identifier joins the PDO name and the entry name.
            Assert.Equal(new object[] { "Ch1 Output", "BOOL", ChannelType.Output }, new object[] { output.Identifier, output.GetTypeString(), output.ChannelType });
            IParameter value = ethercat.HostParameterSet.GetParameter(0x10001);
            // Inputs are read-only.
            Assert.Equal(new object[] { "AI Value", "INT", ChannelType.Input, AccessRight.Read }, new object[] { value.Identifier, value.GetTypeString(), value.ChannelType, value.GetAccessRight(false) });
            // No IEC type is 24 bits wide, so the entry becomes 3 bytes, ARRAY [0..2] OF BYTE.
            Assert.Equal("ARRAY [0..2] OF BYTE", ethercat.HostParameterSet.GetParameter(0x10002).GetTypeString());

            // both couplers take module 16#101: their common identification is 16#5010 AND 16#5030
            string[] moduleInterfaces = devices.Skip(1).Select(d => d.Connectors.Cast<IConnector>().SingleOrDefault(c => c.ConnectorRole == ConnectorRole.Parent)?.Interface).ToArray();
            // The slot-less coupler gets no module interface, and the module's single connector
            // carries the same interface as both couplers.
            Assert.Equal(new[] { "Common.EtherCAT.Module.00005010", "Common.EtherCAT.Module.00005010", null, "Common.EtherCAT.Module.00005010" }, moduleInterfaces.Take(2).Concat(new[] { moduleInterfaces[2], devices[4].Connectors.Cast<IConnector>().Single().Interface }));
            Assert.Equal(1066, devices[4].DeviceIdentification.Type);
        }
    }
}
