// Stand-in for the FDT container (outside code, no package serves it): a protocol of a catalogue DTM.
namespace OEMFDTContainer.Runtime.DTMCatalogData
{
    public class ProtocolInfo
    {
        public string ProtocolID { get; set; }
    }
}
