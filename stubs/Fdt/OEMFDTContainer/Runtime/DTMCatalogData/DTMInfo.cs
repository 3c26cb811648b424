// Stand-in for the FDT container (outside code, no package serves it): a DTM of the catalogue, as the newer query gives it: the same entry with the newer device types.
namespace OEMFDTContainer.Runtime.DTMCatalogData
{
    public class DTMInfo : DtmInfoEntry
    {
        public string ProgID => ProgId;

        public new DeviceTypeInfo[] DeviceTypes
        {
            get { return (DeviceTypeInfo[])base.DeviceTypes; }
            set { base.DeviceTypes = value; }
        }
    }
}
