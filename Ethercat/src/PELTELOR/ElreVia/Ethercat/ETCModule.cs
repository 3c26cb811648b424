using System.Xml;
using PELTELOR.ElreVia.Ethercat.EtherCATInfoClass;

namespace PELTELOR.ElreVia.Ethercat
{
    /// <summary>
    /// Builds the device description of a module that plugs into a modular EtherCAT slave: type
    /// 1066, its id the vendor id and the module ident in hex; its connector holds its process
    /// data and fits the module connector of the slaves that share its common identification.
    /// </summary>
    internal class ETCModule
    {
        public string sFileName;

        public VendorType Vendor;

        public EtherCATModuleClass.ModuleType Module;

        /// <summary>The icon file made from the module's image data, or null.</summary>
        public string IconFile;

        /// <summary>The slave of the same file whose slots take this module, or null.</summary>
        public ETCDevice etcDevice;

        public uint uiCommonIdentification;

        public string GetDeviceIdString()
        {
            return EthercatDeviceDescriptionConverter.GetStringValueHex(Vendor?.Id ?? "0").PadLeft(4, '0') + " "
                + EthercatDeviceDescriptionConverter.GetStringValueHex(Module.Type?.ModuleIdent ?? "0").PadLeft(8, '0');
        }

        public string Write(XmlDocument doc, out int nSkippedEntries)
        {
            string stName = ETCDevice.GetName(Module.Name);
            if (stName.Length == 0)
                stName = Module.Type?.Value ?? string.Empty;
            ETCDevice.AddDevice(doc, ETCConstants.MODULE_TYPE, GetDeviceIdString(), string.Empty, stName, Vendor, Module.Type?.Value);
            XmlElement connector = ETCDevice.AddConnector(doc, 1, "Child", ETCDevice.ModuleInterface(uiCommonIdentification), ETCConstants.MODULE_TYPE, "Module");
            nSkippedEntries = ETCDevice.AddPdoParameters(connector, Module.TxPdo, true, 3) + ETCDevice.AddPdoParameters(connector, Module.RxPdo, false, 2);
            return stName;
        }
    }
}
