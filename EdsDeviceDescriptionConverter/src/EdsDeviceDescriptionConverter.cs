using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.EdsFiles;

namespace PELTELOR.ElreVia.EdsDeviceDescriptionConverter
{
    /// <summary>
    /// Converts a CANopen EDS or DCF file into a device description: a CANopen remote device whose
    /// connector holds one parameter per object and sub-object (id = index * 0x10000 + sub-index)
    /// and the settings that the CAN master reads (node id, supported functions, PDOs, at the ids
    /// of 077's CANConstants); the description names the file as its EDS file.
    /// What it finds wrong it reports in the message view, category "EDS Converter".
    /// </summary>
    public class EdsDeviceDescriptionConverter : IDeviceDescriptionConverter
    {
        /// <summary>Module and device type of CANopen remote devices and of CANopen-Safety ones.</summary>
        private const int CAN_REMOTE_DEVICE = 18;
        private const int CAN_SAFE_REMOTE_DEVICE = 21;

        private readonly List<XmlDocument> _descriptions = new List<XmlDocument>();
        private readonly List<string> _names = new List<string>();

        public int DeviceDescriptionCount => _descriptions.Count;

        public bool Import(Stream stream, string stStreamName)
        {
            _descriptions.Clear();
            _names.Clear();
            string stFile = Path.GetFileName(stStreamName);
            CanEdsFile eds;
            try
            {
                eds = new CanEdsFile(stream, stStreamName);
            }
            catch (Exception e)
            {
                Report(Severity.Error, stFile + ": " + e.Message);
                return false;
            }
            if (eds.VendorNumberMissing)
                Report(Severity.Warning, stFile + ": the vendor number is missing.");
            if (eds.ProductCodeMissing)
                Report(Severity.Warning, stFile + ": the product code is missing.");

            XmlDocument doc = new XmlDocument();
            XmlElement root = Add(doc, "DeviceDescription");
            XmlElement device = Add(root, "Device");
            int nType = eds.IsCANopenSafety ? CAN_SAFE_REMOTE_DEVICE : CAN_REMOTE_DEVICE;
            device.SetAttribute("type", nType.ToString());
            device.SetAttribute("id", eds.DeviceID);
            device.SetAttribute("version", eds.DeviceVersion);
            Add(device, "Name").InnerText = eds.GetProductName();
            Add(device, "Vendor").InnerText = eds.GetVendorName();
            Add(device, "OrderNumber").InnerText = eds.GetOrderCode();
            Add(device, "Description").InnerText = DescribeCapabilities(eds);
            if (Path.IsPathRooted(stStreamName))
            {
                XmlElement file = Add(device, "File");
                file.SetAttribute("key", "Common.File.EDS.NativeDescription");
                file.SetAttribute("path", stStreamName);
            }

            XmlElement connector = Add(root, "Connector");
            connector.SetAttribute("id", "1");
            connector.SetAttribute("role", "Child");
            connector.SetAttribute("interface", "Common.CANopen");
            connector.SetAttribute("moduleType", nType.ToString());
            connector.SetAttribute("name", "CANopen");
            AddMasterSettings(connector, eds);
            int nSkipped = 0;
            foreach (int nIndex in ObjectIndices(eds))
            {
                if (eds.GetObjectType(nIndex, -1) == 7)
                {
                    nSkipped += AddParameter(connector, eds, nIndex, -1) ? 0 : 1;
                    continue;
                }
                for (int nSub = 0; nSub <= 0xFF; nSub++)
                {
                    if (eds.HasObject(nIndex, nSub))
                        nSkipped += AddParameter(connector, eds, nIndex, nSub) ? 0 : 1;
                }
            }
            if (nSkipped > 0)
                Report(Severity.Warning, string.Format("{0}: {1} object(s) of a data type that no parameter takes were left out.", stFile, nSkipped));

            _descriptions.Add(doc);
            _names.Add(eds.GetProductName());
            Report(Severity.Information, string.Format("{0}: '{1}' converted, {2} parameters.", stFile, eds.GetProductName(), connector.ChildNodes.Count));
            return true;
        }

        public string GetDeviceDescription(int nIndex, Stream stream)
        {
            _descriptions[nIndex].Save(stream);
            return _names[nIndex];
        }

        private static void Report(Severity severity, string stText)
        {
            SystemInstances.MessageStorage?.AddMessage(EdsDeviceDescriptionConverterMessageCategory.Singleton, new EdsDeviceDescriptionConverterMessage(severity, stText));
        }

        private static XmlElement Add(XmlNode parent, string stName)
        {
            XmlDocument doc = parent as XmlDocument ?? parent.OwnerDocument;
            return (XmlElement)parent.AppendChild(doc.CreateElement(stName));
        }

        /// <summary>The listed objects, each once, in the order of their index.</summary>
        private static IEnumerable<int> ObjectIndices(CanEdsFile eds)
        {
            SortedSet<int> indices = new SortedSet<int>();
            for (int i = 1; i <= eds.nSupportedObjects; i++)
            {
                uint uiIndex = eds.GetObjectIndexInRange(1, 0xFFFF, i);
                if (uiIndex != 0xFFFF && eds.HasObject((int)uiIndex, -1))
                    indices.Add((int)uiIndex);
            }
            return indices;
        }

        private static string DescribeCapabilities(CanEdsFile eds)
        {
            List<string> parts = new List<string>();
            parts.Add(eds.IsCANopenDCF ? "CANopen DCF" : "CANopen EDS");
            IEnumerable<int> baudrates = eds.GetSupportedBaudrates().Cast<int>();
            if (baudrates.Any())
                parts.Add("baud rates " + string.Join("/", baudrates.Select(b => (b / 1000).ToString())) + " kbit/s");
            parts.Add(eds.GetNrOfRXPDO() + " RX PDOs");
            parts.Add(eds.GetNrOfTXPDO() + " TX PDOs");
            if (eds.SupportsSync())
                parts.Add("SYNC");
            if (eds.SupportsEmergency())
                parts.Add("EMCY");
            if (eds.SupportsNodeguarding())
                parts.Add("node guarding");
            if (eds.SupportsHeartbeatProducing())
                parts.Add("heartbeat producer");
            if (eds.SupportsHeartbeatConsuming())
                parts.Add("heartbeat consumer");
            if (eds.IsCANopenSafety)
                parts.Add("CANopen-Safety");
            return string.Join(", ", parts);
        }

        /// <summary>
        /// The node id (a DCF's, else 1), the supported functions and, for each PDO communication
        /// object, its settings at index * 0x1000 (the COB-ID for the node) and its COB-ID formula at +1.
        /// </summary>
        private static void AddMasterSettings(XmlElement connector, CanEdsFile eds)
        {
            byte byNodeID = eds.IsCANopenDCF && eds.DCFGetNodeId() >= 1 && eds.DCFGetNodeId() <= 127 ? eds.DCFGetNodeId() : (byte)1;
            XmlElement nodeId = AddMasterParameter(connector, 0x1, "NodeId", "USINT", byNodeID.ToString());
            nodeId.SetAttribute("min", "1");
            nodeId.SetAttribute("max", "127");
            XmlElement functions = AddMasterParameter(connector, 0x44, "SupportedFunctions", "STRUCT", null);
            List<int> baudrates = eds.GetSupportedBaudrates().Cast<int>().ToList();
            foreach (int nKBit in new[] { 10, 20, 50, 100, 125, 250, 500, 800, 1000 })
                AddComponent(functions, "Baudrate" + nKBit, "BOOL", baudrates.Contains(nKBit * 1000));
            AddComponent(functions, "HeartbeatProducing", "BOOL", eds.SupportsHeartbeatProducing());
            AddComponent(functions, "HeartbeatConsuming", "BOOL", eds.SupportsHeartbeatConsuming());
            AddComponent(functions, "Nodeguarding", "BOOL", eds.SupportsNodeguarding());
            AddComponent(functions, "Emergency", "BOOL", eds.SupportsEmergency());
            AddComponent(functions, "TimeStamp", "BOOL", eds.SupportsTimeStamp());
            AddComponent(functions, "Sync", "BOOL", eds.SupportsSync());
            foreach (int nFirst in new[] { 0x1400, 0x1800 })
            {
                for (int nIndex = nFirst; nIndex < nFirst + 0x200; nIndex++)
                {
                    if (!eds.HasObject(nIndex, -1))
                        continue;
                    string stFormula = (eds.GetValue(nIndex, 1) ?? string.Empty).Trim();
                    XmlElement pdo = AddMasterParameter(connector, (long)nIndex * 0x1000, (nFirst == 0x1400 ? "RxPDO" : "TxPDO") + (nIndex - nFirst + 1), "STRUCT", null);
                    AddComponent(pdo, "COBID", "UDINT", "16#" + eds.CalcCobID(stFormula, byNodeID).ToString("X"));
                    AddComponent(pdo, "TransmissionType", "USINT", eds.ReadIntValue(nIndex, 2, "255").ToString());
                    AddComponent(pdo, "InhibitTime", "UINT", eds.ReadIntValue(nIndex, 3, "0").ToString());
                    AddComponent(pdo, "EventTime", "UINT", eds.ReadIntValue(nIndex, 5, "0").ToString());
                    AddComponent(pdo, "ParameterAvailable", "BOOL", false);
                    AddMasterParameter(connector, (long)nIndex * 0x1000 + 1, pdo.GetAttribute("name") + " COB-ID", "STRING", "'" + stFormula + "'");
                }
            }
        }

        private static XmlElement AddMasterParameter(XmlElement connector, long lId, string stName, string stType, string stDefault)
        {
            XmlElement parameter = Add(connector, "Parameter");
            parameter.SetAttribute("id", lId.ToString());
            parameter.SetAttribute("name", stName);
            parameter.SetAttribute("type", stType);
            if (stDefault != null)
                parameter.SetAttribute("default", stDefault);
            return parameter;
        }

        private static void AddComponent(XmlElement parameter, string stName, string stType, object value)
        {
            XmlElement component = Add(parameter, "Component");
            component.SetAttribute("name", stName);
            component.SetAttribute("type", stType);
            component.SetAttribute("default", value is bool ? ((bool)value ? "TRUE" : "FALSE") : value.ToString());
        }

        /// <summary>False when the object's data type is none that a parameter takes.</summary>
        private static bool AddParameter(XmlElement connector, CanEdsFile eds, int nIndex, int nSub)
        {
            string stType = IecType(eds, nIndex, nSub);
            if (stType == null)
                return false;
            XmlElement parameter = Add(connector, "Parameter");
            parameter.SetAttribute("id", (((long)nIndex << 16) + Math.Max(nSub, 0)).ToString());
            parameter.SetAttribute("name", eds.GetObjectName(nIndex, nSub));
            parameter.SetAttribute("type", stType);
            AccessType access = eds.GetAccessType(nIndex, nSub);
            parameter.SetAttribute("access", access == AccessType.ACCESS_RO || access == AccessType.ACCESS_CONST ? "Read" : access == AccessType.ACCESS_WO ? "Write" : "ReadWrite");
            string stDefault = eds.GetValue(nIndex, nSub);
            string stIecDefault = IecValue(stDefault, stType);
            if (stIecDefault != null)
                parameter.SetAttribute("default", stIecDefault);
            else if (!string.IsNullOrEmpty(stDefault))
                parameter.SetAttribute("description", "EDS value: " + stDefault.Trim());
            if (stType != "BOOL")
            {
                string stMin = IecValue(eds.GetLowLimitString(nIndex, nSub, -1, false), stType);
                string stMax = IecValue(eds.GetHighLimitString(nIndex, nSub, -1, false), stType);
                if (stMin != null && stMax != null)
                {
                    parameter.SetAttribute("min", stMin);
                    parameter.SetAttribute("max", stMax);
                }
            }
            return true;
        }

        /// <summary>The IEC type of a CANopen data type: BOOL, the integers and REAL; else null.</summary>
        private static string IecType(CanEdsFile eds, int nIndex, int nSub)
        {
            switch (eds.GetDataTypeIndex(nIndex, nSub))
            {
                case 1: return "BOOL";
                case 2: return "SINT";
                case 3: return "INT";
                case 4: return "DINT";
                case 5: return "USINT";
                case 6: return "UINT";
                case 7: return "UDINT";
                case 8: return "REAL";
                default: return null;
            }
        }

        /// <summary>
        /// An EDS number as an IEC literal of the type; null for a formula such as "$NODEID+0x180"
        /// (its value depends on the node), for no number, and for a value out of the type's range.
        /// </summary>
        private static string IecValue(string stValue, string stType)
        {
            if (string.IsNullOrEmpty(stValue))
                return null;
            stValue = stValue.Trim();
            int nBase = CanEdsFile.GetBase(stValue);
            if (nBase == 0)
                return null;
            long lValue;
            try
            {
                lValue = Convert.ToInt64(stValue, nBase);
            }
            catch (Exception)
            {
                return null;
            }
            switch (stType)
            {
                case "BOOL": return lValue != 0 ? "TRUE" : "FALSE";
                case "SINT": return InRange(lValue, sbyte.MinValue, sbyte.MaxValue);
                case "INT": return InRange(lValue, short.MinValue, short.MaxValue);
                case "DINT": return InRange(lValue, int.MinValue, int.MaxValue);
                case "USINT": return InRange(lValue, 0, byte.MaxValue);
                case "UINT": return InRange(lValue, 0, ushort.MaxValue);
                case "UDINT": return InRange(lValue, 0, uint.MaxValue);
                default: return lValue.ToString();
            }
        }

        private static string InRange(long lValue, long lMin, long lMax)
        {
            return lValue >= lMin && lValue <= lMax ? lValue.ToString() : null;
        }
    }
}
