// Stand-in for the FDT container (outside code, no package serves it): a protocol entry.
namespace OEMFDTContainer.Runtime.DTMCatalogData
{
    public class ProtocolEntry
    {
    }
}
