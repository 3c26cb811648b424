using System;
using System.Collections;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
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

            Assert.Empty(BuildAndReadErrors(connector));

            ArrayList connections = device.ReadAllConnectionsFromConfig(connector);
            ((EthernetIPConnection)connections[0]).uiRPI = 6;
            device.SaveAllConnectionsToConfig(connector, connections);
            Assert.True(device.SetIP("10.0.7.31"));

            Assert.Equal(new[]
            {
                "Connection 'Exclusive Owner': the RPI of 6 ms does not fit the bus cycle time of 4 ms.",
                "The IP address 10.0.7.31 is not in the subnet of the scanner's network 192.168.0.0."
            }, BuildAndReadErrors(connector).OrderBy(t => t));
        }
    }
}
