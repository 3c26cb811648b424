// Stand-in for the FDT container (outside code, no package serves it): a device type of a catalogue DTM.
namespace OEMFDTContainer.Runtime.DTMCatalogData
{
    public class DeviceTypeInfoEntry
    {
        public DtmInfoEntry DTM { get; set; }
        public string Name { get; set; }
        public string Version { get; set; }
        public VendorInfo Vendor { get; set; }
        public Fdt.Dtm.DtmCategory DTMType { get; set; }
        public System.Drawing.Icon DeviceIcon { get; set; }
        public string FDTXml { get; set; }
        public DeviceIdentification[] DeviceIdentifications { get; set; }
        public ProtocolEntry[] RequiredProtocols { get; set; }
        public ProtocolEntry[] SupportedProtocols { get; set; }
    }
}
