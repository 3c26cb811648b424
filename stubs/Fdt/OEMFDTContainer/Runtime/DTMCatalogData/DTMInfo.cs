// Stand-in for the FDT container (outside code, no package serves it): a DTM of the catalogue.
namespace OEMFDTContainer.Runtime.DTMCatalogData
{
    public class DTMInfo
    {
    }
}
