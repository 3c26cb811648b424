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
            string stDrive = EdsFiles.Save("console.eds", EdsFiles.Drive.Replace("Test Drive", "Console Drive"));
            string stBroken = EdsFiles.Save("nodevice.eds", "[FileInfo]\nFileName=nodevice.eds\n");
            var run = Launcher.Run("--noUI --profile=ElreVia",
                "device install " + stDrive + "\ndevice install " + stBroken + "\nproject new Bus\nobject add Device \"Console Drive\"\nobject list\n");
            Assert.Equal(0, run.ExitCode);
            Assert.Contains("Installed 'Console Drive' (18 1AB_1234 Revision=16#00010002, FileVersion=3.2).", run.Out);
            Assert.Contains("EDS Converter: Information: console.eds: 'Console Drive' converted, 17 parameters.", run.Err);
            Assert.Contains("EDS Converter: Error: nodevice.eds: The file is no CANopen device description", run.Err);
            Assert.Contains("Batch: Error: No device description converter reads", run.Err);
            Assert.Contains("Device (DeviceObject)", run.Out);
        }

        [Fact]
        public void TheDeviceHoldsTheObjectsAndCapabilitiesOfItsEds()
        {
            // Converted as the repository's install does, without installing it in the shared repository.
            Host.Start();
            IDeviceDescriptionConverter converter = ComponentManager.Singleton
                .CreateInstance<IDeviceDescriptionConverterFactory>(new Guid("{1ce4a9c1-37d3-496c-9e80-cd99ad3807ee}")).Create();
            string stFile = EdsFiles.Save("drive.eds", EdsFiles.Drive);
            using (FileStream stream = File.OpenRead(stFile))
                Assert.True(converter.Import(stream, stFile));
            Assert.Equal(1, converter.DeviceDescriptionCount);
            var description = new MemoryStream();
            Assert.Equal("Test Drive", converter.GetDeviceDescription(0, description));
            description.Position = 0;
            DeviceObject device = DeviceDescription.Load(description, "drive.eds").CreateDevice();
            Assert.Equal("Test Vendor", device.DeviceInfo.Vendor);
            Assert.Equal("CANopen EDS, baud rates 125/250/500 kbit/s, 2 RX PDOs, 1 TX PDOs, SYNC, EMCY, heartbeat producer", device.DeviceInfo.Description);
            IConnector can = Assert.Single(device.Connectors.Cast<IConnector>());
            Assert.Equal(18, can.ModuleType);
            IParameter speed = can.HostParameterSet.GetParameter(0x20000000);
            Assert.Equal("Speed", speed.Identifier);
            Assert.Equal("INT", speed.GetTypeString());
            Assert.Equal(new[] { "-100", "100", "0" }, new[] { speed.MinValue, speed.MaxValue, speed.Value });
            Assert.Equal(AccessRight.Read, can.HostParameterSet.GetParameter(0x10180001).GetAccessRight(false));
            Assert.Equal("427", can.HostParameterSet.GetParameter(0x10180001).Value);
            // The COB-ID of TPDO1 depends on the node: a formula, no default.
            Assert.Contains("$NODEID+0x180", can.HostParameterSet.GetParameter(0x18000001).Description);
            Assert.Equal(0x20000010L.ToString(), can.HostParameterSet.GetParameter(0x1A000001).Value);
            Assert.Contains(SystemInstances.MessageStorage.GetMessages(EdsDeviceDescriptionConverterMessageCategory.Singleton), m => m.Text == "drive.eds: 'Test Drive' converted, 17 parameters.");
        }
    }
}
