/*
 * Turns one EDS file into a device description for installation. Import copies the stream to a
 * fresh temporary folder and parses the copy. It checks that some [Device Classification] value
 * contains "ethernetip" in any case, and only then builds the XML text from the device section,
 * keeping that text and the product name in fields. GetDeviceDescription writes the text as UTF-8
 * and returns the name, so it must follow a successful Import. When the copy cannot be parsed, or
 * is not an EtherNet/IP device, its folder is deleted again.
 */
using System;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorCIP.EtherNetIP
{
    /// <summary>
    /// Installs the EDS file of an EtherNet/IP device (its [Device Classification] names EtherNetIP,
    /// as a local adapter's exported EDS does) as a remote adapter below a scanner: type 101, id the
    /// vendor and product code in hex, version the major and minor revision; its connector keeps the
    /// connections as the CIP device editor stores them, the file is its EDS file (a copy).
    /// </summary>
    [TypeGuid("{E3B7A1D4-2C6F-4E85-9A0B-7D41F8C2E6A9}")]
    public class EthernetIPDeviceDescriptionConverter : IDeviceDescriptionConverter
    {
        private string _stDescription;

        private string _stName;

        /// <summary>
        /// 1 after an Import that returned true; 0 before any Import and after one that failed,
        /// since Import clears the text first.
        /// </summary>
        public int DeviceDescriptionCount => _stDescription == null ? 0 : 1;

        public bool Import(Stream stream, string stStreamName)
        {
            _stDescription = null;
            if (!string.Equals(Path.GetExtension(stStreamName), ".eds", StringComparison.OrdinalIgnoreCase))
                return false;
            // read from a copy that the description names and that stays while the installed file may go
            // (a local adapter's export is installed from a temporary folder)
            string stKept = Path.Combine(Path.GetTempPath(), "ElreViaInstalledEds", Guid.NewGuid().ToString("N"), Path.GetFileName(stStreamName));
            Directory.CreateDirectory(Path.GetDirectoryName(stKept));
            // The using block closes the copy before CIPEDSFile opens it by path.
            using (FileStream kept = File.Create(stKept))
                stream.CopyTo(kept);
            CIPEDSFile eds;
            try
            {
                eds = new CIPEDSFile(stKept);
            }
            catch
            {
                Directory.Delete(Path.GetDirectoryName(stKept), true);
                // throw; passes the parse error on unchanged after the folder has been removed.
                throw;
            }
            // With no ini file the ?. yields null, which the test below treats as a file that is
            // not EtherNet/IP.
            IniFiles.IniSection classification = eds._iniFile?.Find("Device Classification");
            if (!eds.HasEDSFile || eds.Device == null || classification == null ||
                !Enumerable.Range(1, classification.GetCount()).Any(i => classification.GetSectionEntry(i).GetValue().ToLowerInvariant().Contains("ethernetip")))
            {
                Directory.Delete(Path.GetDirectoryName(stKept), true);
                return false;
            }
            CIPEDSFile.DeviceSection device = eds.Device;
            _stName = device.ProductName;
            StringBuilder sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<DeviceDescription>\n");
            sb.AppendFormat("  <Device type=\"{0}\" id=\"{1:X4} {2:X4}\" version=\"{3}.{4}.0.0\">\n", DeviceCategoryIds.ETHERNETIP_TARGET, device.VendorCode, device.ProductCode, device.MajorRevision, device.MinorRevision);
            // SecurityElement.Escape replaces characters such as &, < and quotes, so names from
            // the EDS file cannot break the XML; the path below is escaped the same way.
            sb.AppendFormat("    <Name>{0}</Name>\n    <Vendor>{1}</Vendor>\n    <Description>{2}</Description>\n", SecurityElement.Escape(device.ProductName), SecurityElement.Escape(device.VendorName), SecurityElement.Escape(device.ProductTypeName));
            sb.AppendFormat("    <File key=\"Common.File.EDS.NativeDescription\" path=\"{0}\" />\n  </Device>\n", SecurityElement.Escape(stKept));
            sb.Append("  <Types>\n");
            AppendType(sb, "StructEthernetIPConnection", "ConnectionNumber:UINT", "RPI:UDINT", "TimeoutMultiplier:USINT", "ApplicationType:USINT", "OTConnectionParams:UINT", "TOConnectionParams:UINT",
                "TransportType:USINT", "TransmissionInhibitTimeScanner:UDINT", "TransmissionInhibitTimeTarget:USINT", "ConnectionFlags:UINT", "ConnectionPathSize:UINT", "Config1Size:UINT", "Config2Size:UINT");
            AppendType(sb, "CIPBaseParamN", "ReadOnly:BOOL", "BitSize:UINT", "DataSize:USINT");
            AppendType(sb, "CIPParamN", "Name:STRING", "HelpString:STRING", "ReadOnly:BOOL", "BitSize:UINT", "DataSize:USINT", "DataType:STRING");
            // The connector's moduleType uses the same category id as the device type above.
            sb.AppendFormat("  </Types>\n  <Connector id=\"1\" role=\"Child\" interface=\"Common.EtherNetIP\" moduleType=\"{0}\" name=\"EtherNet/IP Remote Adapter\">\n", DeviceCategoryIds.ETHERNETIP_TARGET);
            sb.Append("    <Parameter id=\"256\" name=\"IPAddress\" type=\"ARRAY [0..3] OF BYTE\" default=\"[192, 168, 0, 30]\" />\n");
            sb.Append("    <Parameter id=\"546\" name=\"CreateFillBytes\" type=\"BOOL\" default=\"FALSE\" />\n");
            sb.Append("    <Parameter id=\"268435456\" name=\"ConnectionCount\" type=\"UDINT\" default=\"0\" />\n");
            sb.Append("    <Parameter id=\"1879052288\" name=\"ConfigVersion\" type=\"UDINT\" default=\"16#03050600\" access=\"Read\" />\n");
            sb.Append("  </Connector>\n</DeviceDescription>\n");
            _stDescription = sb.ToString();
            return true;
        }

        /// <summary>
        /// Each component is given as "name:type"; a text without a colon would make component[1]
        /// throw. STRING members default to '', BOOL to FALSE and all others to 0. Names and types
        /// are written unescaped, so they must be plain identifiers.
        /// </summary>
        private static void AppendType(StringBuilder sb, string stName, params string[] components)
        {
            sb.AppendFormat("    <Type name=\"localTypes:{0}\">\n", stName);
            foreach (string[] component in components.Select(c => c.Split(':')))
                sb.AppendFormat("      <Component name=\"{0}\" type=\"{1}\" default=\"{2}\" />\n", component[0], component[1], component[1] == "STRING" ? "''" : component[1] == "BOOL" ? "FALSE" : "0");
            sb.Append("    </Type>\n");
        }

        public string GetDeviceDescription(int nIndex, Stream stream)
        {
            // _stDescription is null until an Import succeeds, and Encoding.GetBytes throws for
            // null. nIndex is not read, since there is at most one description.
            byte[] data = Encoding.UTF8.GetBytes(_stDescription);
            stream.Write(data, 0, data.Length);
            return _stName;
        }
    }
}
