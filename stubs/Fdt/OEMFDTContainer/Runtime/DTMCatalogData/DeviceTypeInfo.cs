// Stand-in for the FDT container (outside code, no package serves it): a device type of a catalogue DTM, as the newer query gives it.
namespace OEMFDTContainer.Runtime.DTMCatalogData
{
    public class DeviceTypeInfo : DeviceTypeInfoEntry
    {
        public new DTMInfo DTM
        {
            get { return (DTMInfo)base.DTM; }
            set { base.DTM = value; }
        }

        public new DTMType DTMType { get; set; }
        public new ProtocolInfo[] RequiredProtocols { get; set; }
        public DataSetFormat[] SupportedDataSetFormats { get; set; }
        public DataSetFormat CurrentDataSetFormat { get; set; }
        public DataSetFormat CurrentDataSetFormatInfo { get; set; }
    }
}
