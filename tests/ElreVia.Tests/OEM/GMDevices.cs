using System.IO;
using System.Linq;
using System.Text;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceObject;

namespace ElreVia.Tests.OEM
{
    /// <summary>Device descriptions of the test's own, installed once in the repository.</summary>
    internal static class GMDevices
    {
        /// <summary>Installs a PLC description of that name, type, ID and version unless it is installed.</summary>
        public static void Install(string stName, int nType, string stId, string stVersion = "1.0.0.0")
        {
            Host.Start();
            IDeviceRepository repository = (IDeviceRepository)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IDeviceRepository).FullName);
            if (repository.GetAllDevices().Any(d => d.DeviceInfo.Name == stName))
                return;
            string stXml = "<DeviceDescription><Device type=\"" + nType + "\" id=\"" + stId + "\" version=\"" + stVersion + "\"><Name>" + stName + "</Name><Vendor>Test</Vendor></Device>"
                + "<DeviceParameterSet><Parameter id=\"1\" name=\"CycleTime\" type=\"UDINT\" default=\"10\" /></DeviceParameterSet>"
                + "<Connector id=\"1\" role=\"Parent\" interface=\"Common.Ethernet\" moduleType=\"110\" name=\"Ethernet\">"
                + "<Parameter id=\"1000\" name=\"IPAddress\" type=\"ARRAY [0..3] OF BYTE\" default=\"[192, 168, 1, 5]\" /></Connector></DeviceDescription>";
            using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(stXml)))
                repository.ImportDevice(stream, repository.Sources[0], stName + ".xml");
        }
    }
}
