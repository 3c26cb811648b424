// Stand-in for the FDT container (outside code, no package serves it): a device type of a catalogue DTM.
namespace OEMFDTContainer.Runtime.DTMCatalogData
{
    public class DeviceTypeInfo
    {
        public DTMInfo DTM { get; set; }
        public string Name { get; set; }
        public DTMType DTMType { get; set; }
        public ProtocolInfo[] RequiredProtocols { get; set; }
        public DataSetFormat[] SupportedDataSetFormats { get; set; }
        public DataSetFormat CurrentDataSetFormat { get; set; }
        public DataSetFormat CurrentDataSetFormatInfo { get; set; }
    }
}
