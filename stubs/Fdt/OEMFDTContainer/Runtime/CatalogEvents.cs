// Stand-in for the FDT container (outside code, no package serves it): the events of the DTM catalogue.
namespace OEMFDTContainer.Runtime
{
    public class CatalogEvents
    {
        public DTMCatalogUpdatedEventHandler Updated;
        public ProgressEventHandler Progress;
    }
}
