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
                sVendorId = EthercatDeviceDescriptionConverter.GetStringValueHex(value?.Id ?? "0");
            }
        }

        public override string Write(XmlDocument doc, out int nSkippedEntries)
        {
            string stName = GetName(_device.Name);
            AddDevice(doc, ETCConstants.SLAVE_TYPE, DeviceId, Version, stName, _vendor, _device.Type?.Value);
            XmlElement connector = AddConnector(doc, 1, "Child", "Common.EtherCAT", ETCConstants.SLAVE_TYPE, "EtherCAT");
            nSkippedEntries = AddPdoParameters(connector, _device.TxPdo, true) + AddPdoParameters(connector, _device.RxPdo, false);
            if ((_device.Slots != null && _device.Slots.Length > 0) || uiCommonIdentification != 0)
                AddConnector(doc, 2, "Parent", ModuleInterface(uiCommonIdentification), ETCConstants.MODULE_TYPE, "Modules");
            return stName;
        }
    }
}
