// Stand-in for the FDT container (outside code, no package serves it): a catalogue record of the database.
namespace OEMFDTContainer.Runtime.Callbacks
{
    public interface IDTMCatalogRecord
    {
    }
}
