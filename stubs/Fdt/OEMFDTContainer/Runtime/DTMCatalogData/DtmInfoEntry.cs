// Stand-in for the FDT container (outside code, no package serves it): a DTM entry.
namespace OEMFDTContainer.Runtime.DTMCatalogData
{
    public class DtmInfoEntry
    {
    }
}
