/*
 * Sets up an EtherNet/IP scanner with a remote adapter below it and drives the scanner's bus from
 * a task with a chosen interval. It then checks how EthernetIPDevice turns EDS connections into
 * host parameters of the adapter's connector, and back again. AdapterBelowScannerWithBusTask
 * builds that project state through batch commands and the object manager, and the mapping and
 * settings-check tests reuse it. Each test writes through AddConnection,
 * SaveAllConnectionsToConfig or SetIP. It then reads the values back, either straight from the
 * parameter set or through ReadAllConnectionsFromConfig, so both directions of the storage are
 * checked against each other.
 */
using System.Collections;
using System.IO;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceEditorCIP;
using PELTELOR.ElreVia.DeviceEditorCIP.EtherNetIP;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.TaskConfig;
using Xunit;

namespace ElreVia.Tests.DeviceEditorCIP
{
    /// <summary>
    /// A remote adapter below an EtherNet/IP scanner in a project: the connections of its EDS file
    /// stored in its connector's host parameters, with the scanner's bus cycle, and their I/O channels.
    /// </summary>
    public class EthernetIPDeviceTests
    {
        /// <summary>A scanner with a remote adapter below it in the test's project, its bus driven by a new task of the interval (ms); gives the adapter's connector.</summary>
        internal static IConnector AdapterBelowScannerWithBusTask(string stInterval)
        {
            IDeviceObject scanner = ElreVia.Tests.Devices.Devices.Add("\"Demo EtherNet/IP Scanner\"");
            // The project handle and the scanner's path come from its meta object, so the later
            // batch commands and object-manager reads reach the same project and object.
            int nProject = scanner.MetaObject.ProjectHandle;
            string stScanner = ObjectPaths.PathOf(scanner.MetaObject.ObjectGuid);
            Host.Batch("object addbelow " + stScanner + " Device \"Demo EtherNet/IP Remote IO\"");
            // Unique gives a fresh application name, so the helper can run again without clashing
            // with applications made earlier.
            string stApp = TextEditing.Ide.Unique("App");
            Host.Batch("object add Application " + stApp);
            Host.Batch("object addbelow " + stApp + " \"Task Configuration\"");
            Host.Batch("object addbelow \"" + stApp + "/Task Configuration\" Task BusTask PLC_PRG");
            System.Guid task = ObjectPaths.Find(stApp + "/Task Configuration/BusTask");
            ((ITaskObject)SystemInstances.ObjectMgr.GetObjectToRead(nProject, task).Object).Interval = stInterval;
            // Linking the scanner's connector to the task makes the task's interval the bus cycle.
            // A connection added later takes it as its RPI, stored in microseconds: "4" becomes
            // 4000 and reads back as 4.
            scanner.Connectors[0].BusCycleTaskGuid = task;
            // At this point the adapter is the scanner's only child, so index 0 finds it. Its
            // first connector is the one whose host parameters hold the connections.
            System.Guid adapter = SystemInstances.ObjectMgr.GetObjectToRead(nProject, scanner.MetaObject.ObjectGuid).SubObjectGuids[0];
            return ((IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nProject, adapter).Object).Connectors[0];
        }

        /// <summary>
        /// Two connections are added, but only the last one remains. The count parameter reads 1,
        /// and the read-back gives a single Exclusive Owner.
        /// </summary>
        [Fact]
        public void AConnectionOfTheEdsIsStoredWithTheBusCycleAsRpiReadBackAndMapped()
        {
            IConnector adapter = AdapterBelowScannerWithBusTask("4");
            EthernetIPDevice device = new EthernetIPDevice(adapter);

            device.AddConnection("Input Only");
            device.AddConnection("Exclusive Owner");

            IParameterSet set = adapter.HostParameterSet;
            Assert.Equal("1", set.GetParameter(268435456).Value);
            IParameter settings = set.GetParameter(268435457);
            Assert.Equal("Exclusive Owner", settings.Section.Name);
            Assert.Equal("4000", settings.SubElements["RPI"].Value);
            // The stored array and the path read back at the end hold the same eight bytes, once
            // as IEC 16# literals and once as spaced hex.
            Assert.Equal("[16#20,16#04,16#24,16#66,16#2C,16#64,16#2C,16#65]", set.GetParameter(268443649).Value);
            // The one-byte sizes map to one input and one output channel; nothing follows at
            // 0x10010001.
            Assert.Equal("Inputs", set.GetParameter(0x10010000).Identifier);
            Assert.Equal(ChannelType.Output, set.GetParameter(0x10020000).ChannelType);
            Assert.False(set.Contains(0x10010001));

            // The read-back rebuilds the connections from the connector's host parameters, so it
            // checks what AddConnection stored.
            ArrayList connections = device.ReadAllConnectionsFromConfig(adapter);
            EthernetIPConnection connection = (EthernetIPConnection)Assert.Single(connections);
            Assert.Equal("Exclusive Owner", connection.stConnectionName);
            Assert.Equal(4u, connection.uiRPI);
            Assert.Equal("20 04 24 66 2C 64 2C 65", connection.ConnectionPath.ToString());
            Assert.Equal(1, connection.ProducingAssembly.Size);
        }

        /// <summary>
        /// Starts from the EDS defaults (both directions point-to-point), changes the sizes and
        /// transfer settings, saves, and checks the two stored words and what they read back as.
        /// </summary>
        [Fact]
        public void AConnectionsSizesAndTransferSettingsAreStoredInItsWordsAndReadBack()
        {
            IConnector adapter = AdapterBelowScannerWithBusTask("10");
            EthernetIPDevice device = new EthernetIPDevice(adapter);
            device.AddConnection("Exclusive Owner");
            EthernetIPConnection connection = (EthernetIPConnection)Assert.Single(device.ReadAllConnectionsFromConfig(adapter));
            Assert.Equal(new[] { ConnectionType.POINT2POINT, ConnectionType.POINT2POINT }, new[] { connection.OTConnectionType, connection.TOConnectionType });

            connection.uiOTSize = 16;
            connection.uiTOSize = 12;
            connection.OTPriority = connection.TOPriority = ConnectionPriority.SCHEDULED;
            connection.TOConnectionType = ConnectionType.MULTICAST;
            connection.TOTransmissionType = TransmissionType.VARIABLE;
            connection.TORedundantOwner = true;
            device.SaveAllConnectionsToConfig(adapter, new ArrayList { connection });

            IParameter settings = adapter.HostParameterSet.GetParameter(268435457);
            // 18448 is 0x4810 and 43532 is 0xAA0C: the low nine bits carry the sizes 16 and 12.
            // The T→O word also sets 0x200 for variable transmission and 0x8000 for the redundant
            // owner, and its connection-type bits differ for multicast.
            Assert.Equal(new[] { "18448", "43532" }, new[] { settings.SubElements["OTConnectionParams"].Value, settings.SubElements["TOConnectionParams"].Value });
            EthernetIPConnection read = (EthernetIPConnection)Assert.Single(device.ReadAllConnectionsFromConfig(adapter));
            Assert.Equal(new[] { 16u, 12u }, new[] { read.uiOTSize, read.uiTOSize });
            Assert.Equal(new[] { ConnectionPriority.SCHEDULED, ConnectionPriority.SCHEDULED }, new[] { read.OTPriority, read.TOPriority });
            Assert.Equal(new[] { ConnectionType.POINT2POINT, ConnectionType.MULTICAST }, new[] { read.OTConnectionType, read.TOConnectionType });
            Assert.Equal(new[] { TransmissionType.FIXED, TransmissionType.VARIABLE }, new[] { read.OTTransmissionType, read.TOTransmissionType });
            Assert.Equal(new[] { false, true }, new[] { read.OTRedundantOwner, read.TORedundantOwner });
            // After the read-back the producing assembly follows the T→O size: 12 here, where the
            // EDS connection had 1.
            Assert.Equal(12, read.ProducingAssembly.Size);

            // a word of zero (a connector stored without it) leaves the EDS file's size
            settings.SubElements["OTConnectionParams"].Value = "0";
            read = (EthernetIPConnection)Assert.Single(device.ReadAllConnectionsFromConfig(adapter));
            Assert.Equal(new[] { 1u, 12u }, new[] { read.uiOTSize, read.uiTOSize });

            // a path that the EDS file does not name: read back as a generic connection, with the sizes of its words
            read.ConnectionPath.SetEPath("[16#20,16#04,16#24,16#70,16#2C,16#71,16#2C,16#72]", false);
            // Both the path and DefaultEDSPath carry a path the EDS does not name before saving.
            // The read-back then keeps the sizes 3 and 12 from the stored words.
            read.DefaultEDSPath = read.ConnectionPath;
            read.uiOTSize = 3;
            device.SaveAllConnectionsToConfig(adapter, new ArrayList { read });
            read = (EthernetIPConnection)Assert.Single(device.ReadAllConnectionsFromConfig(adapter));
            Assert.True(read.IsGenericConnection);
            Assert.Equal(new[] { 3u, 12u }, new[] { read.uiOTSize, read.uiTOSize });
        }

        /// <summary>
        /// An octet of 300 does not fit in a byte, so SetIP returns false and keeps the address set
        /// before it; GetIP still gives 10.0.7.31.
        /// </summary>
        [Fact]
        public void TheAdaptersAddressIsSetAsBytesAndAnAddressThatIsNoneIsRefused()
        {
            EthernetIPDevice device = new EthernetIPDevice(AdapterBelowScannerWithBusTask("10"));

            Assert.True(device.SetIP("10.0.7.31"));
            Assert.False(device.SetIP("10.0.7.300"));

            Assert.Equal("10.0.7.31", device.GetIP());
        }

        [Fact]
        public void AnAddedScannerOfAnotherMakerTakesTheConfigVersionThatItNeeds()
        {
            DeviceObject scanner = ElreVia.Tests.Devices.Devices.Add("\"Demo EtherNet/IP Scanner\"");

            Assert.Equal("50660864", scanner.Connectors[0].HostParameterSet.GetParameter(1879052288).Value);
            Assert.Equal(new System.Version(3, 5, 6, 0), ENIPConfigVersionManager.GetConfigVersion(scanner));
        }

        /// <summary>A scanner of this product: its driver runs the adapters through a library; host parameter 2007 holds its settings.</summary>
        private const string ScannerOfThisProduct = @"<DeviceDescription>
  <Device type=""4096"" id=""0EA1 1101"" version=""1.0.0.0""><Name>Test ENIP Scanner</Name></Device>
  <Types><Type name=""localTypes:ScannerSettings""><Component name=""IP"" type=""UDINT"" default=""16#0A000007"" /><Component name=""SubnetMask"" type=""UDINT"" /><Component name=""RPI"" type=""UDINT"" default=""10"" /></Type></Types>
  <DriverInfo><RequiredLib client=""ENIP Scanner Library""><FbInstance variable="""" fbNameDiag=""ENIP_RemoteAdapter"" /></RequiredLib></DriverInfo>
  <Connector id=""1"" role=""Parent"" interface=""Common.EtherNetIP"" moduleType=""100""><Parameter id=""2007"" name=""Settings"" type=""localTypes:ScannerSettings"" /></Connector>
</DeviceDescription>";

        [Fact]
        public void AnAdapterBelowAScannerOfThisProductRunsThroughTheScannersLibraryUntilItIsRemoved()
        {
            ElreVia.Tests.Devices.Devices.Add("\"Demo Controller\"");
            string stFile = Path.GetTempFileName();
            // The description is written to a temporary file only for loading; the file is deleted
            // once CreateDevice has made the scanner.
            File.WriteAllText(stFile, ScannerOfThisProduct);
            DeviceObject scanner = DeviceDescription.Load(stFile).CreateDevice();
            File.Delete(stFile);
            // The scanner goes in at the project's root (empty parent guid), and the adapter is
            // then added below it by path.
            SystemInstances.ObjectMgr.AddObject(SystemInstances.Engine.Projects.PrimaryProject.Handle, System.Guid.Empty, System.Guid.NewGuid(), scanner, TextEditing.Ide.Unique("Scanner"), -1);
            int nProject = scanner.MetaObject.ProjectHandle;
            Host.Batch("object addbelow " + ObjectPaths.PathOf(scanner.MetaObject.ObjectGuid) + " Device \"Demo EtherNet/IP Remote IO\"");
            IMetaObject adapter = SystemInstances.ObjectMgr.GetObjectToRead(nProject, SystemInstances.ObjectMgr.GetObjectToRead(nProject, scanner.MetaObject.ObjectGuid).SubObjectGuids[0]);
            // The driver info is read once; after the adapter is removed, this same object reports
            // no libraries.
            IDriverInfo driver = ((IDeviceObject2)adapter.Object).DriverInfo;

            IRequiredLib library = Assert.Single(driver.RequiredLibs);
            Assert.Equal("ENIP Scanner Library", ((IRequiredLib2)library).Client);
            // The FbInstance in the description has an empty variable, and the adapter's instance
            // is named after the adapter.
            Assert.Equal(adapter.Name, Assert.Single(library.FbInstances).Instance.Variable);
            // The description declares no config version parameter, so this scanner has none.
            Assert.False(ENIPConfigVersionManager.HasConfigVersionParam(scanner));

            SystemInstances.ObjectMgr.RemoveObject(nProject, adapter.ObjectGuid);
            Assert.Empty(driver.RequiredLibs);
        }
    }
}
