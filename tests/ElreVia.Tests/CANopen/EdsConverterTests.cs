/*
 * Installs the Drive EDS in two ways: through the console launcher running a batch script, and by
 * calling the EDS converter directly and loading the device description it produces. The first
 * test checks the install and conversion messages, and the error for a file without [DeviceInfo].
 * It also checks the bus errors that the build reports when two copies of the drive share node 1.
 * The second test reads back the device's info, its parameters, the parameters the CAN master
 * reads, the attached EDS file and the converter's message.
 */
using System;
using System.IO;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.EdsDeviceDescriptionConverter;
using Xunit;

namespace ElreVia.Tests.CANopen
{
    /// <summary>EDS files installed as device descriptions through the EDS converter (056 with 003).</summary>
    public class EdsConverterTests
    {
        [Fact]
        public void ConsoleModeInstallsAnEdsAndReportsABrokenOne()
        {
            // The renamed product is the device name that the script adds twice below the manager.
            string stDrive = EdsFiles.Save("console.eds", EdsFiles.Drive.Replace("Test Drive", "Console Drive"));
            // A file with only [FileInfo] is refused by the converter, and the batch then reports
            // that no converter reads it.
            string stBroken = EdsFiles.Save("nodevice.eds", "[FileInfo]\nFileName=nodevice.eds\n");
            // two of the installed drives on a CANopen manager: both at node 1, as the EDS gives no node id
            var run = Launcher.Run("--noUI --profile=ElreVia",
                "device install " + stDrive + "\ndevice install " + stBroken + "\nproject new Bus\nobject add Device \"Demo CAN Controller\"\n" +
                "object addbelow Device \"Plc Logic\"\nobject addbelow Device Device CANbus\nobject addbelow Device/Device Device \"CANopen Manager\"\n" +
                "object addbelow Device/Device/Device Device \"Console Drive\"\nobject addbelow Device/Device/Device Device \"Console Drive\"\n" +
                "build application \"Device/Plc Logic/DeviceApplication\"\n");
            // The run ends with code 0 even though the error stream holds the errors checked
            // below.
            Assert.Equal(0, run.ExitCode);
            // 18 is the module type (checked in the next test); 1AB_1234 joins the vendor and
            // product numbers; FileVersion=3 and FileRevision=2 give 3.2.
            Assert.Contains("Installed 'Console Drive' (18 1AB_1234 Revision=16#00010002, FileVersion=3.2).", run.Out);
            Assert.Contains("EDS Converter: Information: console.eds: 'Console Drive' converted, 25 parameters.", run.Err);
            Assert.Contains("EDS Converter: Error: nodevice.eds: The file is no CANopen device description", run.Err);
            Assert.Contains("Batch: Error: No device description converter reads", run.Err);
            Assert.Contains("CANbus: Error: Node ID 1 is used more than once: Device, Device_1", run.Err);
            // Both devices have TPDO1 COB-ID $NODEID+0x180, so node 1 gives 0x181 twice.
            Assert.Contains("CANbus: Error: The COB-ID 16#181 is used by several PDOs: Device: 16#1800, Device_1: 16#1800", run.Err);
            // RPDO2 is disabled (bit 31 of its COB-ID): no clash
            Assert.DoesNotContain("16#300", run.Err);
        }

        [Fact]
        public void TheDeviceHoldsTheObjectsAndCapabilitiesOfItsEds()
        {
            // Converted as the repository's install does, without installing it in the shared repository.
            Host.Start();
            // Host.Start must come first, so the component manager can create the converter
            // factory.
            IDeviceDescriptionConverter converter = ComponentManager.Singleton
                .CreateInstance<IDeviceDescriptionConverterFactory>(new Guid("{1ce4a9c1-37d3-496c-9e80-cd99ad3807ee}")).Create();
            string stFile = EdsFiles.Save("drive.eds", EdsFiles.Drive);
            // The stream is closed after Import, so the file can be opened again for the length
            // check below.
            using (FileStream stream = File.OpenRead(stFile))
                Assert.True(converter.Import(stream, stFile));
            Assert.Equal(1, converter.DeviceDescriptionCount);
            var description = new MemoryStream();
            Assert.Equal("Test Drive", converter.GetDeviceDescription(0, description));
            // GetDeviceDescription leaves the stream at its end; rewinding lets Load read from the
            // start.
            description.Position = 0;
            DeviceObject device = DeviceDescription.Load(description, "drive.eds").CreateDevice();
            Assert.Equal("Test Vendor", device.DeviceInfo.Vendor);
            // The description is built from the baud rates, the PDO counts and the capabilities
            // found in the EDS.
            Assert.Equal("CANopen EDS, baud rates 125/250/500 kbit/s, 2 RX PDOs, 1 TX PDOs, SYNC, EMCY, heartbeat producer", device.DeviceInfo.Description);
            IConnector can = Assert.Single(device.Connectors.Cast<IConnector>());
            Assert.Equal(18, can.ModuleType);
            // A parameter id holds the index in its upper 16 bits and the sub-index in its low
            // bits: 0x2000 gives 0x20000000, and 0x1018 sub 1 gives 0x10180001.
            IParameter speed = can.HostParameterSet.GetParameter(0x20000000);
            Assert.Equal("Speed", speed.Identifier);
            Assert.Equal("INT", speed.GetTypeString());
            Assert.Equal(new[] { "-100", "100", "0" }, new[] { speed.MinValue, speed.MaxValue, speed.Value });
            Assert.Equal(AccessRight.Read, can.HostParameterSet.GetParameter(0x10180001).GetAccessRight(false));
            // The vendor id 0x1AB is 427 in decimal.
            Assert.Equal("427", can.HostParameterSet.GetParameter(0x10180001).Value);
            // The COB-ID of TPDO1 depends on the node: a formula, no default.
            Assert.Contains("$NODEID+0x180", can.HostParameterSet.GetParameter(0x18000001).Description);
            // The mapping default 0x20000010 is kept as its decimal string.
            Assert.Equal(0x20000010L.ToString(), can.HostParameterSet.GetParameter(0x1A000001).Value);
            // what the CAN master reads: node id, supported functions, the PDOs' settings and formulas, the EDS file
            Assert.Equal("1", can.HostParameterSet.GetParameter(0x1).Value);
            IParameter functions = can.HostParameterSet.GetParameter(0x44);
            Assert.Equal(new[] { "FALSE", "TRUE", "TRUE" }, new[] { "Baudrate1000", "Baudrate250", "Sync" }.Select(n => functions.SubElements[n].Value));
            // The PDO settings sit at the index times 0x1000. Their COBID is evaluated for node 1,
            // so $NODEID+0x180 becomes 16#181.
            Assert.Equal("16#181", can.HostParameterSet.GetParameter(0x1800L * 0x1000).SubElements["COBID"].Value);
            // One past the RPDO2 settings, the COB-ID is kept as a quoted string of the EDS
            // default, with bit 31 set.
            Assert.Equal("'0x80000300'", can.HostParameterSet.GetParameter(0x1401L * 0x1000 + 1).Value);
            using (Stream eds = device.DeviceInfo.AdditionalFiles["Common.File.EDS.NativeDescription"].OpenFileStream())
                Assert.Equal(new FileInfo(stFile).Length, eds.Length);
            Assert.Contains(SystemInstances.MessageStorage.GetMessages(EdsDeviceDescriptionConverterMessageCategory.Singleton), m => m.Text == "drive.eds: 'Test Drive' converted, 25 parameters.");
        }
    }
}
