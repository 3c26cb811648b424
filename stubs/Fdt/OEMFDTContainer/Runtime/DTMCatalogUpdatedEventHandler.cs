// Stand-in for the FDT container (outside code, no package serves it): a catalogue update.
namespace OEMFDTContainer.Runtime
{
    public delegate void DTMCatalogUpdatedEventHandler(object sender, string resultMessage);
}
