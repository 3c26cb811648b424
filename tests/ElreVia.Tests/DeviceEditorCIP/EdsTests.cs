/*
 * Writes EDS text to temporary files and checks what the CIP editor's EDS reader makes of the
 * device, parameter, assembly, connection and DeviceNet IO sections. Adapter is shared with the
 * other CIP tests. They splice entries into it by replacing a section header, so their assertions
 * rely on its parameters, assemblies and connections.
 */
using System.IO;
using System.Linq;
using PELTELOR.ElreVia.DeviceEditorCIP;
using PELTELOR.ElreVia.DeviceEditorCIP.DeviceNet;
using PELTELOR.ElreVia.DeviceEditorCIP.EtherNetIP;
using Xunit;

namespace ElreVia.Tests.DeviceEditorCIP
{
    /// <summary>The CIP device editor's EDS reader on files written here.</summary>
    public class EdsTests
    {
        /// <summary>
        /// Param2 spans several lines and has a hex default. connection3 has a lower-case key and
        /// an unparsable first field, and the reader is expected to skip it.
        /// </summary>
        internal const string Adapter = @"$ EtherNet/IP adapter with two assemblies
[Device]
VendCode = 1234;
VendName = ""Demo Vendor"";
ProdType = 12;
ProdTypeStr = ""Communications Adapter"";
ProdCode = 77;
MajRev = 2;
MinRev = 1;
ProdName = ""Demo Adapter"";

[Device Classification]
Class1 = EtherNetIP;

[Params]
Param1 = 0, ,, 0x0000, 0xC8, 4, ""RPI"", ""microsecond"", """", 2000, 1000000, 10000, , , , , , , , ;
Param2 =
    0,,,
    0x0010,
    0xC7, 2,
    ""Speed"", ""rpm"", ""Motor speed"",
    0, 3000, 0x64,
    ,,,,,,,,;
Param3 = 0, , , 0x0000, 0xC6, 1, ""Mode"", """", """", 0, 2, 1, , , , , , , , ;
Enum3 = 0, ""Off"", 1, ""Slow"", 2, ""Fast"";

[Assembly]
Assem100 = ""Outputs"", ""20 04 24 64 30 03"", 4, 0x0000, , , 16, Param2, 16, ;
Assem101 = ""Inputs"", , 2, , , , 16, Param2;

[Connection Manager]
Connection1 = 0x04010002, 0x44640405, Param1, 4, Assem100, Param1, 2, Assem101, , , , , ""Exclusive Owner"", ""help"", ""20 04 24 01 2C 64 2C 65"";
Connection2 = 0x01010002, 0x44640305, Param1, 0, , Param1, 2, Assem101, , , , , ""Listen Only"", """", ""20 04 24 01 2C FE 2C 65"";
connection3 = broken, 0x44640305, Param1;
";

        internal static CIPEDSFile Read(string stText)
        {
            // The reader needs the host to be started before it runs.
            Host.Start();
            // A GUID in the name keeps concurrent reads apart.
            string stFile = Path.Combine(Path.GetTempPath(), "ElreViaEds" + System.Guid.NewGuid().ToString("N") + ".eds");
            File.WriteAllText(stFile, stText);
            try
            {
                return new CIPEDSFile(stFile);
            }
            finally
            {
                // The file is deleted right after parsing, so the reader must read everything in
                // its constructor.
                File.Delete(stFile);
            }
        }

        [Fact]
        public void ReadsDeviceParametersAssembliesAndConnections()
        {
            CIPEDSFile eds = Read(Adapter);
            Assert.True(eds.HasEDSFile);
            Assert.Equal("Demo Adapter", eds.Device.ProductName);
            Assert.Equal(1234, eds.Device.VendorCode);
            // IOInfo is only filled for DeviceNet files, and this one is EtherNet/IP.
            Assert.Null(eds.IOInfo);

            CIPParameter speed = eds.GetParam("Param2");
            Assert.Equal("Speed", speed.stParameterName);
            Assert.Equal(CIPDataType.UINT, speed.Datatype);
            // The hex default 0x64 comes back in IEC notation as 16#64.
            Assert.Equal("16#64", speed.stDefault);
            // The lower-case "param3" finds Param3, so parameter lookup ignores case.
            Assert.Equal(new[] { "Off", "Slow", "Fast" }, eds.GetParam("param3").EnumtypeList.Select(e => e.stEnumString));

            CIPAssembly outputs = eds.GetAssembly("Assem100");
            // Size counts bytes: 4 bytes are 32 bits, 16 for Speed and 16 more.
            Assert.Equal(4, outputs.Size);
            // Speed, then the 16 unnamed bits as generic bytes.
            Assert.Equal(new[] { "Speed", "Outputs", "Outputs" }, outputs.AssemblyParameters.Select(p => p.stParameterName));
            Assert.Equal(32, outputs.AssemblyParameters.Sum(p => p.AssemblyBitSize));
            Assert.Equal(2, eds.GetAssembly("Assem101").Size);

            // The broken third line is skipped; the first two name their assemblies.
            Assert.Equal(new[] { "Exclusive Owner", "Listen Only" }, eds.ConnectionManager.Connections.Select(c => c.stConnectionName));
            EthernetIPConnection owner = eds.ConnectionManager.Connections[0];
            Assert.Same(outputs, owner.ConsumingAssembly);
            Assert.Equal(ApplicationType.EXCLUSIVEOWNER, owner.ApplicationType);
            Assert.Equal(ApplicationType.LISTENONLY, eds.ConnectionManager.Connections[1].ApplicationType);
            Assert.Equal(RealTimeFormatType.RUN_IDLE_32BIT, owner.OTRealTimeFormat);
            Assert.Equal(RealTimeFormatType.HEARTBEAT, eds.ConnectionManager.Connections[1].OTRealTimeFormat);
            // Param1's default of 10000, given in microseconds, comes back as 10.
            Assert.Equal(10u, owner.uiRPI);
            Assert.True(owner.bOTSizeValid);
            Assert.Equal(4u, owner.uiOTSize);
            // Input only: no O->T size is a size of 0, and no O->T format.
            Assert.Equal(0u, eds.ConnectionManager.Connections[1].uiOTSize);
            Assert.Equal(string.Empty, eds.ConnectionManager.Connections[1].stOTFormat);
            Assert.Equal("Assem101", eds.ConnectionManager.Connections[1].stTOFormat);
            Assert.Equal(ChannelTypeOf(eds, "Assem101"), PELTELOR.ElreVia.DeviceObject.ChannelType.Output);
        }

        private static PELTELOR.ElreVia.DeviceObject.ChannelType ChannelTypeOf(CIPEDSFile eds, string stAssembly)
        {
            return eds.GetAssemblyChannelType(eds.GetAssembly(stAssembly));
        }

        [Fact]
        public void ReadsDeviceNetInputsOutputsAndDefaultConnections()
        {
            CIPEDSFile eds = Read(@"[Device]
ProdName = ""DN Module"";
[Device Classification]
Class1 = DeviceNet;
[IO_Info]
Default = 0x0005;
PollInfo = 0x0001, 1, 1;
COSInfo = 0x0004, 2, 0;
Input1 = 4, 0, 0x0001, ""Polled Inputs"", 6, ""20 04 24 64 30 03"", ""help"";
Input2 = 1, 4, 0x0004, ""COS Inputs"", , , """";
Output1 = 2, 0, 0x0001, ""Polled Outputs"", 6, ""20 04 24 96 30 03"", """";
[ParamClass]
CfgAssembly = 0x66;
");
            // A DeviceNet file has no Connection Manager; its connections come from IO_Info.
            Assert.Null(eds.ConnectionManager);
            // The supported types come from the PollInfo and COSInfo entries. The default
            // connections list the polled one first.
            Assert.Equal(DeviceNetConnection.ConnectionType.POLLED | DeviceNetConnection.ConnectionType.COS, eds.IOInfo.SupportedConnectionTypes);
            Assert.Equal(new[] { DeviceNetConnection.ConnectionType.POLLED, DeviceNetConnection.ConnectionType.COS }, eds.IOInfo.aDefaultConnections.Select(c => c.Type).ToArray());
            DeviceNetConnection polled = eds.IOInfo.GetConnectionByType(DeviceNetConnection.ConnectionType.POLLED);
            Assert.Equal("Polled Inputs", polled.InputObject.stName);
            // Output1's size of 2 reaches the polled connection as the size of its output object.
            Assert.Equal(2, polled.OutputObject.uiSize);
            Assert.Equal(new[] { "COS Inputs" }, eds.IOInfo.GetInputsByCompatibilityMask(DeviceNetConnection.ConnectionType.COS).Select(e => e.stName));
            // Key 2 is Input2, which is read with 4 bits used.
            Assert.Equal(4, eds.IOInfo.GetInputByKey(2).uiBitsUsed);
        }

        [Fact]
        public void ReadsTheEdsFileThatTheDeviceDescriptionBringsOnceWhileCached()
        {
            PELTELOR.ElreVia.DeviceObject.DeviceObject device = ElreVia.Tests.Devices.Devices.Add("\"Demo IO Module\"");
            PELTELOR.ElreVia.DeviceObject.IConnector connector = device.Connectors[0];
            // The demo IO module's device description brings an EDS file; a controller's does not,
            // as the last check shows.
            Assert.True(EDSHelper.HasEDSFile(connector));
            CIPEDSFile eds = EDSHelper.LoadEDSFile(connector);
            Assert.Equal("Demo IO Module", eds.Device.ProductName);
            Assert.Equal(new[] { "Exclusive Owner", "Input Only" }, eds.ConnectionManager.Connections.Select(c => c.stConnectionName));
            // The target config assembly resolves to the same Assem102 object, and no proxy config
            // assembly is given.
            Assert.Same(eds.GetAssembly("Assem102"), eds.ConnectionManager.Connections[0].targetConfigAssembly);
            Assert.Null(eds.ConnectionManager.Connections[0].proxyConfigAssembly);
            Assert.Equal(new[] { "Off", "3 ms", "10 ms" }, eds.GetParam("Param4").EnumtypeList.Select(e => e.stEnumString));
            // A second load returns the same cached object instead of a new parse.
            Assert.Same(eds, EDSHelper.LoadEDSFile(connector));
            Assert.False(EDSHelper.HasEDSFile(ElreVia.Tests.Devices.Devices.Add("\"Demo Controller\"").Connectors[0]));
        }

        [Fact]
        public void ABoolParameterTakesOneByteOfData()
        {
            CIPEDSFile eds = Read(Adapter.Replace("[Assembly]", "Param4 = 0, , , 0x0000, 0xC1, 1, \"Enable\", \"\", \"\", , , , , , , , , , , ;\r\n\r\n[Assembly]"));
            // A BOOL parameter, as the test names it, takes one whole byte of data, not one bit.
            Assert.Equal(1, eds.GetParam("Param4").DataSize);
        }

        [Fact]
        public void AMissingFileIsMarkedAndLeavesTheSectionsEmpty()
        {
            // Started here because Read, which starts it in the other tests, is not used.
            Host.Start();
            CIPEDSFile eds = new CIPEDSFile(Path.Combine(Path.GetTempPath(), "no-such-file.eds"));
            Assert.False(eds.HasEDSFile);
            // A missing file leaves Parameters empty rather than null, while ConnectionManager
            // stays null.
            Assert.Empty(eds.Parameters);
            Assert.Null(eds.ConnectionManager);
        }
    }
}
