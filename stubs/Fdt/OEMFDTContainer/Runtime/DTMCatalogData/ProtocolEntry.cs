// Stand-in for the FDT container (outside code, no package serves it): a protocol entry of a catalogue device type.
namespace OEMFDTContainer.Runtime.DTMCatalogData
{
    public class ProtocolEntry
    {
        public System.Guid ProtocolId { get; set; }
    }
}
