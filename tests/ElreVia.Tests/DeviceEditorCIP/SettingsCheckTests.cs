/*
 * Builds the application whose task drives a scanner's bus and reads the ENIP-category messages
 * that the build leaves for one adapter. BuildAndReadErrors climbs from the bus task to the
 * application, runs the build batch command and keeps only messages with the adapter's object
 * guid, so messages of other devices do not count. Each test prepares a state through
 * EthernetIPDevice and compares the exact message texts.
 */
using System;
using System.Collections;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceEditorCIP;
using PELTELOR.ElreVia.DeviceEditorCIP.EtherNetIP;
using PELTELOR.ElreVia.DeviceObject;
using Xunit;

namespace ElreVia.Tests.DeviceEditorCIP
{
    /// <summary>The scanner/adapter settings check (CheckENIPSettings) that a build of an application runs.</summary>
    public class SettingsCheckTests
    {
        /// <summary>Builds the application of the scanner's bus task; gives the ENIP errors of the adapter.</summary>
        private static string[] BuildAndReadErrors(IConnector connector)
        {
            Guid adapter = connector.GetDeviceObject().MetaObject.ObjectGuid;
            int nProject = connector.GetDeviceObject().MetaObject.ProjectHandle;
            Guid task = EtherNetIPHelper.GetParentConnector(connector).BusCycleTaskGuid;
            // The helper goes two steps up: the task's parent is the Task Configuration object,
            // and that object's parent is the application.
            Guid app = SystemInstances.ObjectMgr.GetMetaObjectStub(nProject, SystemInstances.ObjectMgr.GetMetaObjectStub(nProject, task).ParentObjectGuid).ParentObjectGuid;
            Host.Batch("build application " + ObjectPaths.PathOf(app));
            return SystemInstances.MessageStorage.GetMessages(ENIPMessageCategory.Instance).Where(m => m.ObjectGuid == adapter).Select(m => m.Text).ToArray();
        }

        [Fact]
        public void ABuildShowsAnRpiOffTheBusCycleAndAnAddressOutsideTheScannersNetwork()
        {
            IConnector connector = EthernetIPDeviceTests.AdapterBelowScannerWithBusTask("4");
            EthernetIPDevice device = new EthernetIPDevice(connector);
            device.AddConnection("Exclusive Owner");

            // With the RPI equal to the 4 ms bus cycle and the adapter's default address, the
            // build reports nothing for the adapter.
            Assert.Empty(BuildAndReadErrors(connector));

            ArrayList connections = device.ReadAllConnectionsFromConfig(connector);
            ((EthernetIPConnection)connections[0]).uiRPI = 6;
            device.SaveAllConnectionsToConfig(connector, connections);
            Assert.True(device.SetIP("10.0.7.31"));

            // The texts are sorted before comparing, so the test does not depend on the order in
            // which the check reports them.
            Assert.Equal(new[]
            {
                "Connection 'Exclusive Owner': the RPI of 6 ms does not fit the bus cycle time of 4 ms.",
                "The IP address 10.0.7.31 is not in the subnet of the scanner's network 192.168.0.0."
            }, BuildAndReadErrors(connector).OrderBy(t => t));
        }

        /// <summary>
        /// A second scanner added after the first must not make the first scanner's adapter errors
        /// appear twice. The RPI still matches the cycle, so only the address error remains,
        /// exactly once.
        /// </summary>
        [Fact]
        public void ABuildShowsTheErrorsOfAScannerOnceWhenAnotherScannerFollows()
        {
            IConnector connector = EthernetIPDeviceTests.AdapterBelowScannerWithBusTask("4");
            EthernetIPDevice device = new EthernetIPDevice(connector);
            device.AddConnection("Exclusive Owner");
            Assert.True(device.SetIP("10.0.7.31"));
            ElreVia.Tests.Devices.Devices.Add("\"Demo EtherNet/IP Scanner\"");

            Assert.Equal(new[] { "The IP address 10.0.7.31 is not in the subnet of the scanner's network 192.168.0.0." }, BuildAndReadErrors(connector));
        }
    
        /// <summary>
        /// Tags are compared without regard to case: 'Tank' and 'TANK' produce one message naming
        /// 'tank'.
        /// </summary>
        [Fact]
        public void ABuildShowsAConnectionTagThatALocalAdapterUsesTwice()
        {
            IDeviceObject adapter = ElreVia.Tests.Devices.Devices.Add("\"Demo EtherNet/IP Adapter\"");
            IConnector connector = adapter.Connectors[0];
            EthernetIPDevice device = new EthernetIPDevice(connector);
            ArrayList connections = new ArrayList();
            foreach (string stPath in new[] { "Tank", "TANK", "20 04 24 64" })
            {
                EthernetIPConnection connection = new EthernetIPConnection { stConnectionName = stPath };
                connection.ConnectionPath = new EPath(EPath.EPathType.PADDED);
                // The third argument is true exactly for the two paths that start with a letter,
                // the tag names. The hex byte path gets false.
                Assert.True(connection.ConnectionPath.SetEPath(stPath, false, !char.IsDigit(stPath[0])));
                connections.Add(connection);
            }
            device.SaveAllConnectionsToConfig(connector, connections);
            string stApp = TextEditing.Ide.Unique("App");
            Host.Batch("object add Application " + stApp);

            Host.Batch("build application " + stApp);

            Assert.Equal(new[] { "The connection tag 'tank' is used by more than one connection." },
                SystemInstances.MessageStorage.GetMessages(ENIPMessageCategory.Instance).Where(m => m.ObjectGuid == adapter.MetaObject.ObjectGuid).Select(m => m.Text));
        }
    }
}
