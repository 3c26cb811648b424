// Stand-in for the FDT container (outside code, no package serves it): a DTM of the catalogue.
namespace OEMFDTContainer.Runtime.DTMCatalogData
{
    public class DtmInfoEntry
    {
        public string Name { get; set; }
        public string ProgId { get; set; }
        public string Version { get; set; }
        public VendorInfo Vendor { get; set; }
        public FDTVersion FdtVersion { get; set; }
        public string FdtXml { get; set; }
        public DeviceTypeInfoEntry[] DeviceTypes { get; set; }
    }
}
