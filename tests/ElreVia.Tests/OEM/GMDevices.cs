using System;
using System.IO;
using System.Text;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.DeviceObject;

namespace ElreVia.Tests.OEM
{
    /// <summary>Devices of the test's own descriptions, added to the primary project as "Add object" adds them (not installed in the shared repository).</summary>
    internal static class GMDevices
    {
        /// <summary>Adds a PLC of that type, ID and version (a device parameter and an Ethernet connector) at the top of the primary project.</summary>
        public static DeviceObject Add(string stName, int nType, string stId, string stVersion = "1.0.0.0")
        {
            int nProject = Host.PrimaryProject().Handle;
            string stXml = "<DeviceDescription><Device type=\"" + nType + "\" id=\"" + stId + "\" version=\"" + stVersion + "\"><Name>" + stName + "</Name><Vendor>Test</Vendor></Device>"
                + "<DeviceParameterSet><Parameter id=\"1\" name=\"CycleTime\" type=\"UDINT\" default=\"10\" /></DeviceParameterSet>"
                + "<Connector id=\"1\" role=\"Parent\" interface=\"Common.Ethernet\" moduleType=\"110\" name=\"Ethernet\">"
                + "<Parameter id=\"1000\" name=\"IPAddress\" type=\"ARRAY [0..3] OF BYTE\" default=\"[192, 168, 1, 5]\" /></Connector></DeviceDescription>";
            DeviceObject device;
            using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(stXml)))
                device = DeviceDescription.Load(stream, stName + ".xml").CreateDevice();
            SystemInstances.ObjectMgr.AddObject(nProject, Guid.Empty, Guid.NewGuid(), device, stName, -1);
            return device;
        }
    }
}
