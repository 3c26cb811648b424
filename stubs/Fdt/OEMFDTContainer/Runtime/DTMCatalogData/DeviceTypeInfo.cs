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
        private ProtocolInfo[] _requiredProtocols;

        /// <summary>The protocols by their IDs; the entry's protocols follow them.</summary>
        public new ProtocolInfo[] RequiredProtocols
        {
            get { return _requiredProtocols; }
            set
            {
                _requiredProtocols = value;
                base.RequiredProtocols = System.Array.ConvertAll(value ?? new ProtocolInfo[0], p => new ProtocolEntry { ProtocolId = new System.Guid(p.ProtocolID) });
            }
        }
        public DataSetFormat[] SupportedDataSetFormats { get; set; }
        public DataSetFormat CurrentDataSetFormat { get; set; }
        public DataSetFormat CurrentDataSetFormatInfo { get; set; }
    }
}
