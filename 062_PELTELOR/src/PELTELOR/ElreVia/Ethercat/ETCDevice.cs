using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using PELTELOR.ElreVia.Ethercat.EtherCATInfoClass;

namespace PELTELOR.ElreVia.Ethercat
{
    /// <summary>
    /// Builds the device description of an EtherCAT slave: type 65, its id the vendor id and the
    /// product code in hex ("0EA1 00040001", a suffix "_N" where one file describes the same device
    /// more than once), its version the revision ("Revision=16#00010001"). A modular slave gets a
    /// connector for its modules, whose interface carries the common identification of the devices
    /// that share them.
    /// </summary>
    internal abstract class ETCDevice
    {
        public string sFileName;

        /// <summary>Vendor id, product code and revision in hex, as GetStringValueHex gives them.</summary>
        public string sVendorId;
        public string sProductCode;
        public string sProductRevisionNo;

        public string stIdSuffix;

        /// <summary>Set when another device of the file hides this product code and revision.</summary>
        public bool bHide;

        public uint uiCommonIdentification;

        public string DeviceId => sVendorId.PadLeft(4, '0') + " " + sProductCode.PadLeft(8, '0') + (stIdSuffix == null ? string.Empty : "_" + stIdSuffix);

        public string Version => ETCConstants.REVISIONSTART + sProductRevisionNo.PadLeft(8, '0');

        /// <summary>Id and revision: two devices of one id and another revision are two versions.</summary>
        public string GetDeviceIdString() => DeviceId + " " + Version;

        /// <summary>Writes the description into the empty document and returns the device's name.</summary>
        public abstract string Write(XmlDocument doc, out int nSkippedEntries);

        /// <summary>The interface of the connector between a modular slave and its modules.</summary>
        internal static string ModuleInterface(uint uiCommonIdentification)
        {
            return "Common.EtherCAT.Module" + (uiCommonIdentification == 0 ? string.Empty : "." + uiCommonIdentification.ToString("X8"));
        }

        internal static XmlElement Add(XmlNode parent, string stName)
        {
            XmlDocument doc = parent as XmlDocument ?? parent.OwnerDocument;
            return (XmlElement)parent.AppendChild(doc.CreateElement(stName));
        }

        /// <summary>The English name (LcId 1033), else the first.</summary>
        internal static string GetName(NameType[] names)
        {
            if (names == null || names.Length == 0)
                return string.Empty;
            foreach (NameType name in names)
            {
                if (name.LcId == "1033")
                    return name.Value ?? string.Empty;
            }
            return names[0].Value ?? string.Empty;
        }

        /// <summary>
        /// The identification part of a description: type, id, version, name, vendor and order number.
        /// </summary>
        internal static XmlElement AddDevice(XmlDocument doc, int nType, string stId, string stVersion, string stName, VendorType vendor, string stOrderNumber)
        {
            XmlElement device = Add(Add(doc, "DeviceDescription"), "Device");
            device.SetAttribute("type", nType.ToString());
            device.SetAttribute("id", stId);
            device.SetAttribute("version", stVersion);
            Add(device, "Name").InnerText = stName;
            Add(device, "Vendor").InnerText = vendor == null ? string.Empty : GetName(vendor.Name);
            Add(device, "OrderNumber").InnerText = stOrderNumber ?? string.Empty;
            return device;
        }

        internal static XmlElement AddConnector(XmlDocument doc, int nId, string stRole, string stInterface, int nModuleType, string stName)
        {
            XmlElement connector = Add(doc.DocumentElement, "Connector");
            connector.SetAttribute("id", nId.ToString());
            connector.SetAttribute("role", stRole);
            connector.SetAttribute("interface", stInterface);
            connector.SetAttribute("moduleType", nModuleType.ToString());
            connector.SetAttribute("name", stName);
            return connector;
        }

        private static readonly string[] IecTypes = { "BOOL", "BYTE", "WORD", "DWORD", "LWORD", "SINT", "USINT", "INT", "UINT", "DINT", "UDINT", "LINT", "ULINT", "REAL", "LREAL" };

        /// <summary>
        /// One parameter of the connector for each entry of the process data objects: inputs from
        /// the TxPdos, outputs from the RxPdos, id = index * 0x10000 + sub-index, named by the PDO
        /// and the entry. Gaps (index 0) and entries mapped already are passed over; the count of
        /// entries of a bit length that no IEC type takes is returned.
        /// </summary>
        internal static int AddPdoParameters(XmlElement connector, PdoType[] pdos, bool bInputs)
        {
            int nSkipped = 0;
            if (pdos == null)
                return nSkipped;
            foreach (PdoType pdo in pdos)
            {
                if (pdo.Entry == null)
                    continue;
                foreach (PdoEntryType entry in pdo.Entry)
                {
                    uint uiIndex = uint.Parse(EthercatDeviceDescriptionConverter.GetStringValueHex(entry.Index ?? "0"), NumberStyles.HexNumber);
                    if (uiIndex == 0)
                        continue;
                    uint uiSub = uint.Parse(EthercatDeviceDescriptionConverter.GetStringValueHex(entry.SubIndex ?? "0"), NumberStyles.HexNumber);
                    string stId = ((long)uiIndex * 0x10000 + uiSub).ToString();
                    if (connector.SelectSingleNode("Parameter[@id='" + stId + "']") != null)
                        continue;
                    string stType = IecType(entry);
                    if (stType == null)
                    {
                        nSkipped++;
                        continue;
                    }
                    XmlElement parameter = Add(connector, "Parameter");
                    parameter.SetAttribute("id", stId);
                    parameter.SetAttribute("name", (GetName(pdo.Name) + " " + GetName(entry.Name)).Trim());
                    parameter.SetAttribute("type", stType);
                    parameter.SetAttribute("access", bInputs ? "Read" : "ReadWrite");
                    parameter.SetAttribute("channel", bInputs ? "Input" : "Output");
                }
            }
            return nSkipped;
        }

        /// <summary>The entry's data type where it is an IEC type, else a type of its bit length; null for none.</summary>
        private static string IecType(PdoEntryType entry)
        {
            string stType = (entry.DataType ?? string.Empty).Trim().ToUpperInvariant();
            if (Array.IndexOf(IecTypes, stType) >= 0)
                return stType;
            switch (entry.BitLen)
            {
                case 1: return "BOOL";
                case 8: return "BYTE";
                case 16: return "WORD";
                case 32: return "DWORD";
                case 64: return "LWORD";
            }
            if (entry.BitLen > 0 && entry.BitLen % 8 == 0)
                return string.Format("ARRAY [0..{0}] OF BYTE", entry.BitLen / 8 - 1);
            return null;
        }
    }
}
