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

        internal static void AddParameter(XmlElement connector, int nId, string stName, string stType, string stDefault)
        {
            XmlElement parameter = Add(connector, "Parameter");
            parameter.SetAttribute("id", nId.ToString());
            parameter.SetAttribute("name", stName);
            parameter.SetAttribute("type", stType);
            parameter.SetAttribute("default", stDefault);
        }

        private static readonly string[] IecTypes = { "BOOL", "BYTE", "WORD", "DWORD", "LWORD", "SINT", "USINT", "INT", "UINT", "DINT", "UDINT", "LINT", "ULINT", "REAL", "LREAL" };

        /// <summary>
        /// The process data objects of one direction: a parameter for each (ETC_PDO + n, as
        /// LoadSavePDOData reads it), and a parameter for each entry of the assigned ones: inputs
        /// from the TxPdos (ETC_INP + 1 ...), outputs from the RxPdos (ETC_OUT + 1 ...), named by
        /// the PDO and the entry, and their count. A PDO is assigned where it names its sync
        /// manager; where none of the direction does, all are, to the sync manager nDefaultSm.
        /// Gaps (index 0) and entries mapped already are passed over; the count of entries of a bit
        /// length that no IEC type takes is returned.
        /// </summary>
        internal static int AddPdoParameters(XmlElement connector, PdoType[] pdos, bool bInputs, int nDefaultSm)
        {
            int nSkipped = 0;
            int nChannels = 0;
            if (pdos == null)
                pdos = new PdoType[0];
            bool bAnyAssigned = Array.Exists(pdos, p => p.Sm != null);
            HashSet<string> mapped = new HashSet<string>();
            foreach (PdoType pdo in pdos)
            {
                PDOITEM item = new PDOITEM { Type = bInputs ? PDOTYPE.TX : PDOTYPE.RX, uiIndex = Hex(pdo.Index), sName = GetName(pdo.Name), iSm = bAnyAssigned ? (pdo.Sm == null ? -1 : int.Parse(pdo.Sm)) : nDefaultSm };
                item.iExpectedSm = item.iSm;
                foreach (PdoEntryType entry in pdo.Entry ?? new PdoEntryType[0])
                {
                    string stType = IecType(entry.DataType, entry.BitLen);
                    item.Entry.Add(new PDOITEMENTRY { uiIndex = Hex(entry.Index), usSubIndex = (ushort)Hex(entry.SubIndex), uiSize = (uint)entry.BitLen, sDataType = stType ?? string.Empty, sName = GetName(entry.Name) });
                    if (item.iSm < 0 || item.Entry[item.Entry.Count - 1].uiIndex == 0)
                        continue;
                    if (!mapped.Add(entry.Index + ":" + entry.SubIndex))
                        continue;
                    if (stType == null)
                    {
                        nSkipped++;
                        continue;
                    }
                    XmlElement parameter = Add(connector, "Parameter");
                    parameter.SetAttribute("id", ((bInputs ? ETCConstants.ETC_INP : ETCConstants.ETC_OUT) + ++nChannels).ToString());
                    parameter.SetAttribute("name", (item.sName + " " + GetName(entry.Name)).Trim());
                    parameter.SetAttribute("type", stType);
                    parameter.SetAttribute("access", bInputs ? "Read" : "ReadWrite");
                    parameter.SetAttribute("channel", bInputs ? "Input" : "Output");
                }
                XmlElement pdoParameter = Add(connector, "Parameter");
                pdoParameter.SetAttribute("id", (ETCConstants.ETC_PDO + connector.SelectNodes("Parameter[@pdo]").Count).ToString());
                pdoParameter.SetAttribute("pdo", string.Empty);
                pdoParameter.SetAttribute("name", "PDO " + item.sName);
                pdoParameter.SetAttribute("type", "STRING");
                pdoParameter.SetAttribute("default", LoadSavePDOData.Format(item));
            }
            XmlElement count = Add(connector, "Parameter");
            count.SetAttribute("id", (bInputs ? ETCConstants.ETC_MAPNUMBEROFINPUTS : ETCConstants.ETC_MAPNUMBEROFOUTPUTS).ToString());
            count.SetAttribute("name", bInputs ? "Number of inputs" : "Number of outputs");
            count.SetAttribute("type", "UDINT");
            count.SetAttribute("access", "Read");
            count.SetAttribute("default", nChannels.ToString());
            return nSkipped;
        }

        private static uint Hex(string stValue) => uint.Parse(EthercatDeviceDescriptionConverter.GetStringValueHex(stValue ?? "0"), NumberStyles.HexNumber);

        /// <summary>The entry's data type where it is an IEC type, else a type of its bit length; null for none.</summary>
        internal static string IecType(string stDataType, int nBitLen)
        {
            string stType = (stDataType ?? string.Empty).Trim().ToUpperInvariant();
            if (Array.IndexOf(IecTypes, stType) >= 0)
                return stType;
            switch (nBitLen)
            {
                case 1: return "BOOL";
                case 8: return "BYTE";
                case 16: return "WORD";
                case 32: return "DWORD";
                case 64: return "LWORD";
            }
            if (nBitLen > 0 && nBitLen % 8 == 0)
                return string.Format("ARRAY [0..{0}] OF BYTE", nBitLen / 8 - 1);
            return null;
        }
    }
}
