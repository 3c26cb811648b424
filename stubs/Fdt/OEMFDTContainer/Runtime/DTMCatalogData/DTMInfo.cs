// Stand-in for the FDT container (outside code, no package serves it): a DTM of the catalogue.
namespace OEMFDTContainer.Runtime.DTMCatalogData
{
    public class DTMInfo
    {
        public string ProgID { get; set; }
        public DeviceTypeInfo[] DeviceTypes { get; set; }
    }
}
