/*
 * Turns one device of an EtherCATInfo description into a device entry of the XML configuration.
 * Setting Device and Vendor fills the hexadecimal product code, revision number and vendor id, so
 * both are set before Write. Write adds the device element and copies the description's raw extra
 * elements into one attribute. It then builds the EtherCAT connector: fixed default parameters,
 * one parameter per sync manager, one per CoE init command, and the PDO parameters. A second
 * connector for modules follows when the device has slots or a common identification.
 */
using System;
using System.Linq;
using System.Xml;
using PELTELOR.ElreVia.Ethercat.EtherCATInfoClass;

namespace PELTELOR.ElreVia.Ethercat
{
    /// <summary>
    /// An EtherCAT slave that an EtherCATInfo file describes: its EtherCAT connector holds its
    /// process data, and a device with module slots gets a connector for its modules.
    /// </summary>
    internal class ETCXmlDevice : ETCDevice
    {
        private EtherCATInfoDescriptionsDevice _device;
        private VendorType _vendor;

        public EtherCATInfoDescriptionsDevice Device
        {
            get { return _device; }
            set
            {
                _device = value;
                // A missing Type is replaced by an empty one, so a missing product code or
                // revision falls back to "0".
                DeviceTypeType type = value.Type ?? new DeviceTypeType();
                sProductCode = EthercatDeviceDescriptionConverter.GetStringValueHex(type.ProductCode ?? "0");
                sProductRevisionNo = EthercatDeviceDescriptionConverter.GetStringValueHex(type.RevisionNo ?? "0");
            }
        }

        public VendorType Vendor
        {
            get { return _vendor; }
            set
            {
                _vendor = value;
                // A null vendor, or a vendor without an id, gives the code of "0".
                sVendorId = EthercatDeviceDescriptionConverter.GetStringValueHex(value?.Id ?? "0");
            }
        }

        public override string Write(XmlDocument doc, out int nSkippedEntries)
        {
            string stName = GetName(_device.Name);
            XmlElement device = AddDevice(doc, ETCConstants.SLAVE_TYPE, DeviceId, Version, stName, _vendor, _device.Type?.Value);
            // the slave's sync managers, distributed clock, mailbox and info, as the slave editor reads them (XmlHelper)
            XmlElement esi = Add(device, "Attribute");
            esi.SetAttribute("name", XmlHelper.ATTRIBUTE);
            // The extra elements are concatenated as outer XML into one text; with none, the
            // attribute is empty.
            esi.InnerText = string.Concat(Array.ConvertAll(_device.Other ?? new XmlElement[0], e => e.OuterXml));
            XmlElement connector = AddConnector(doc, 1, "Child", "Common.EtherCAT", ETCConstants.SLAVE_TYPE, "EtherCAT");
            // These defaults are written for every slave, whatever its description says.
            AddParameter(connector, ETCConstants.ETC_PHYSADRPARAADR, "Physical address", "UINT", "1001");
            AddParameter(connector, ETCConstants.ETC_AUTOINCPARAADR, "Auto-increment address", "UDINT", "0");
            AddParameter(connector, ETCConstants.ETC_DC_ENABLE, "DC enable", "BOOL", "FALSE");
            AddParameter(connector, ETCConstants.ETC_ENABLE_SYNC0, "Sync0 enable", "BOOL", "FALSE");
            AddParameter(connector, ETCConstants.ETC_DC_SYNC0CYCLETIME, "Sync0 cycle time", "UDINT", "0");
            AddParameter(connector, ETCConstants.ETC_DC_SETTING, "DCSetting", "INT", "-1");
            // sync managers: the first of type Outputs takes the RxPdos, the first of type Inputs the TxPdos, where the PDOs name none
            int nSm = 0, nOutputsSm = -1, nInputsSm = -1;
            foreach (XmlElement sm in Array.FindAll(_device.Other ?? new XmlElement[0], e => e.LocalName == "Sm"))
            {
                // For Sm texts MbxOut, MbxIn, Outputs and Inputs, nOutputsSm becomes 2 and
                // nInputsSm 3.
                if (sm.InnerText == "Outputs" && nOutputsSm < 0)
                    nOutputsSm = nSm;
                if (sm.InnerText == "Inputs" && nInputsSm < 0)
                    nInputsSm = nSm;
                // The value joins the type text with the StartAddress, DefaultSize, ControlByte
                // and Enable attributes by semicolons; a missing attribute gives an empty part.
                AddParameter(connector, ETCConstants.ETC_SYNCMAN + nSm++, "Sync manager " + sm.InnerText, "STRING",
                    string.Join(";", sm.InnerText, sm.GetAttribute("StartAddress"), sm.GetAttribute("DefaultSize"), sm.GetAttribute("ControlByte"), sm.GetAttribute("Enable")));
            }
            // the startup parameters: the SDOs of the ESI's CoE InitCmds, of a length of their data
            int nStartup = 0;
            // Only InitCmd elements directly under CoE in each Mailbox element are read, in
            // document order.
            foreach (XmlElement cmd in Array.FindAll(_device.Other ?? new XmlElement[0], e => e.LocalName == "Mailbox").SelectMany(m => m.SelectNodes("CoE/InitCmd").Cast<XmlElement>()))
            {
                string stData = cmd["Data"]?.InnerText.Trim() ?? string.Empty;
                // The size is four bits per character of the data text, so the hex data "0A00"
                // gives 16 bits; missing data gives size 0.
                SDOITEM item = new SDOITEM { uiIndex = SyncManager.EsiNumber(cmd["Index"]?.InnerText.Trim()), usSubIndex = (ushort)SyncManager.EsiNumber(cmd["SubIndex"]?.InnerText.Trim()), uiSize = (uint)stData.Length * 4,
                    sComment = cmd["Comment"]?.InnerText.Trim() ?? string.Empty, sTransition = string.Join(",", cmd.SelectNodes("Transition").Cast<XmlElement>().Select(t => t.InnerText.Trim())) };
                // Sizes other than 8, 16 and 32 bits, 0 among them, fall back to LWORD.
                item.sDataType = item.uiSize == 8 ? "BYTE" : item.uiSize == 16 ? "WORD" : item.uiSize == 32 ? "DWORD" : "LWORD";
                // The comment also serves as the name, and it is empty when the command has none.
                item.sName = item.sComment;
                item.sValue = XMLFileHelper.ConvertSDOValueFromConfig(item, stData);
                AddParameter(connector, ETCConstants.ETC_STARTUP + nStartup++, "Startup parameter " + item.sComment, "STRING", item.Format());
            }
            // TxPdos get the inputs sync manager and RxPdos the outputs one. When the description
            // has no Sm at all, 3 and 2 are used; when Sm elements exist but none of that type, -1
            // is passed. The skip counts of both calls are summed.
            nSkippedEntries = AddPdoParameters(connector, _device.TxPdo, true, nSm == 0 ? 3 : nInputsSm) + AddPdoParameters(connector, _device.RxPdo, false, nSm == 0 ? 2 : nOutputsSm);
            if ((_device.Slots != null && _device.Slots.Length > 0) || uiCommonIdentification != 0)
                AddConnector(doc, 2, "Parent", ModuleInterface(uiCommonIdentification), ETCConstants.MODULE_TYPE, "Modules");
            // Returns the same name that was written on the device element.
            return stName;
        }
    }
}
