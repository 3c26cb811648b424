// Stand-in for the FDT container (outside code, no package serves it): the DTM catalogue.
namespace OEMFDTContainer.Runtime
{
    public interface IDTMCatalog
    {
    }
}
