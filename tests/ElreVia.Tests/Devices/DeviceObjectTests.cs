/*
 * Checks device objects built from installed descriptions: adding and placing them through
 * console-mode batch commands, and the connectors and parameters a description gives. It also
 * checks how parameter values are validated and the events they raise, copy and paste as an
 * independent object, and descriptions that are refused. Launcher.Run runs the program without UI
 * on a batch script and captures exit code and output. Other tests work in process through
 * Devices.Add and Host.Batch.
 */
using System;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.DeviceObject;
using Xunit;

namespace ElreVia.Tests.Devices
{
    /// <summary>The device object made from an installed description, and the rules of its parameters.</summary>
    public class DeviceObjectTests
    {
        [Fact]
        public void ConsoleModeAddsDevicesFromTheirDescriptionsAndRefusesAnUnknownOne()
        {
            // The script adds a device once by its quoted name and once by the numbers of its
            // description. Its last command lists the project's objects.
            var run = Launcher.Run("--noUI --profile=ElreVia",
                "project new Plant\nobject add Device \"Demo Controller\"\nobject add Device 101 \"0EA1 2001\" 2.1.0.0\nobject add Device Nothing\nobject list\n");
            // An unknown description is reported on the error stream, but the run still finishes
            // with exit code 0.
            Assert.Equal(0, run.ExitCode);
            Assert.Contains("Added 'Device'.", run.Out);
            // The second device gets the name Device_1 because Device is already taken at that
            // level.
            Assert.Contains("Added 'Device_1'.", run.Out);
            Assert.Contains("Device_1 (DeviceObject)", run.Out);
            Assert.Contains("Batch: Error: No device description 'Nothing' is installed.", run.Err);
        }

        [Fact]
        public void DeviceHoldsTheConnectorsAndParametersOfItsDescription()
        {
            DeviceObject device = Devices.Add("\"Demo Controller\"");
            Assert.Equal("DC-1001", device.DeviceInfo.OrderNumber);
            Assert.Equal(4096, device.DeviceIdentification.Type);
            Assert.Equal(new long[] { 1, 2, 3 }, device.DeviceParameterSet.Cast<IParameter>().Select(p => p.Id));
            Assert.Equal("10", device.DeviceParameterSet.GetParameter(1).Value);
            // Assert.Single both checks that the description gives only one connector and returns
            // it.
            IConnector ethernet = Assert.Single(device.Connectors.Cast<IConnector>());
            Assert.Equal(ConnectorRole.Parent, ethernet.ConnectorRole);
            Assert.Same(device, ethernet.GetDeviceObject());
            Assert.Equal("[192, 168, 0, 10]", ethernet.HostParameterSet.GetParameter(1000).Value);
            // The address is shown as four bytes and has a bit size of 32.
            Assert.Equal(32, ethernet.HostParameterSet.GetParameter(1000).GetBitSize());
        }

        [Fact]
        public void ConnectorsAreFoundByIdAndATwiceUsedIdIsRefused()
        {
            DeviceObject module = Devices.Add("\"Demo IO Module\"");
            IConnectorCollection2 connectors = (IConnectorCollection2)module.Connectors;
            Assert.Equal("EtherNet/IP", connectors.GetById(1).VisibleInterfaceName);
            // GetById gives null for an id that has no connector instead of throwing.
            Assert.Null(connectors.GetById(2));
            Assert.False(connectors.ContainsConnectorId(7));
            string file = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(file, "<DeviceDescription><Device type=\"1\" id=\"T\" version=\"1\" /><Connector id=\"1\" role=\"Parent\" /><Connector id=\"1\" role=\"Child\" /></DeviceDescription>");
            try
            {
                // Load accepts the file; the repeated connector id is refused only when
                // CreateDevice builds the device.
                Assert.Equal("The connector id 1 stands twice.", Assert.Throws<FormatException>(() => DeviceDescription.Load(file).CreateDevice()).Message);
            }
            finally
            {
                System.IO.File.Delete(file);
            }
        }

        [Fact]
        public void ADeviceGoesBelowADeviceWhoseParentConnectorHasTheInterfaceOfOneOfItsChildConnectors()
        {
            var run = Launcher.Run("--noUI --profile=ElreVia",
                "project new Bus\nobject add Device \"Demo Controller\"\nobject add Device \"Demo IO Module\"\nobject addbelow Device Device \"Demo IO Module\"\nobject addbelow Device_1 Device \"Demo IO Module\"\n" +
                "object add Device \"Demo CAN Controller\"\nobject addbelow Device_2 Device CANbus\nobject addbelow Device Device CANbus\nobject add Device \"Demo ASi Master\"\nobject addbelow Device_3 Device \"Demo Controller\"\nobject list\n");
            // Devices are named by level: the module placed below Device is again called Device,
            // and two spaces of indentation mark it as a child. Carriage returns are removed so
            // the comparison works on any line ending.
            Assert.Contains("Device (DeviceObject)\n  Device (DeviceObject)\nDevice_1 (DeviceObject)\nDevice_2 (DeviceObject)\n  Device (DeviceObject)\nDevice_3 (DeviceObject)\n", run.Out.Replace("\r", ""));
            // An IO module placed below another IO module fails with this general message.
            Assert.Contains("Batch: Error: A Device cannot be placed there.", run.Err);
            // Demo Controller has an Ethernet port only; the ASi master hosts ASi slaves only
            Assert.Contains("Batch: Error: A device 'CANbus' may not go below 'Device'.", run.Err);
            Assert.Contains("Batch: Error: A device 'Demo Controller' may not go below 'Device_3'.", run.Err);
        }

        [Fact]
        public void ParameterValuesMustFitTypeAndRange()
        {
            DeviceObject device = Devices.Add("\"Demo IO Module\"");
            IParameterSet set = device.Connectors[0].HostParameterSet;
            IParameter interval = set.GetParameter(1002);
            // The value is kept exactly as written in 16# hex form, which is 32.
            interval.Value = "16#20";
            Assert.Equal("16#20", interval.Value);
            // A value of the right type but out of range throws ArgumentOutOfRangeException, and
            // the old value is kept.
            Assert.Throws<ArgumentOutOfRangeException>(() => interval.Value = "1");
            Assert.Throws<ArgumentException>(() => interval.Value = "twenty");
            // Assert.Throws matches the exact type, so "300" has to fail as an ArgumentException
            // and not as a range miss.
            Assert.Throws<ArgumentException>(() => set.GetParameter(2001).Value = "300");
            Assert.Equal("16#20", interval.Value);
            DeviceObject controller = Devices.Add("\"Demo Controller\"");
            Assert.Throws<ArgumentException>(() => controller.DeviceParameterSet.GetParameter(2).Value = "yes");
            // The boolean parameter takes FALSE but refuses "yes".
            controller.DeviceParameterSet.GetParameter(2).Value = "FALSE";
        }

        [Fact]
        public void ChangedValueRaisesParameterChangedOnceWithItsConnector()
        {
            DeviceObject device = Devices.Add("\"Demo IO Module\"");
            var seen = new System.Collections.Generic.List<ParameterChangedEventArgs>();
            device.ParameterChanged += (s, e) => seen.Add(e);
            IParameter outputs = device.Connectors[0].HostParameterSet.GetParameter(2001);
            outputs.Value = "5";
            // Setting the same value a second time raises no event, so only one is seen.
            outputs.Value = "5";
            ParameterChangedEventArgs args = Assert.Single(seen);
            Assert.Equal(1, args.ConnectorId);
            Assert.Same(outputs, args.Parameter);
        }

        [Fact]
        public void CopiedAndPastedDeviceKeepsItsValuesAsAnObjectOfItsOwn()
        {
            DeviceObject device = Devices.Add("\"Demo IO Module\"");
            device.Connectors[0].HostParameterSet.GetParameter(2001).Value = "5";
            Host.Batch("object copy " + device.MetaObject.Name);
            int nHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            // The GUIDs taken before the paste let the test find the pasted object as the only new
            // one.
            var before = new System.Collections.Generic.HashSet<Guid>(SystemInstances.ObjectMgr.GetAllObjects(nHandle));
            Host.Batch("object paste");
            Guid pasted = SystemInstances.ObjectMgr.GetAllObjects(nHandle).Single(g => !before.Contains(g));
            DeviceObject copy = (DeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nHandle, pasted).Object;
            IParameter outputs = copy.Connectors[0].HostParameterSet.GetParameter(2001);
            Assert.Equal("5", outputs.Value);
            // The copy's connector points back to the copy and not to the original.
            Assert.Same(copy, copy.Connectors[0].GetDeviceObject());
            outputs.Value = "7";
            // Changing the copy leaves the original at 5, so the two do not share parameter
            // values.
            Assert.Equal("5", device.Connectors[0].HostParameterSet.GetParameter(2001).Value);
        }

        [Fact]
        public void DescriptionWithoutDeviceTypeIsRefused()
        {
            string file = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(file, "<DeviceDescription><Device id=\"1\" version=\"1\" /></DeviceDescription>");
            try
            {
                // Without the Device type attribute the description is refused by Load already.
                Assert.Throws<FormatException>(() => DeviceDescription.Load(file));
            }
            finally
            {
                System.IO.File.Delete(file);
            }
        }
    }
}
