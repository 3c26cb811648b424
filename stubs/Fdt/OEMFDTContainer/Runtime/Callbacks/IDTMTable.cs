// Stand-in for the FDT container (outside code, no package serves it): the DTM table of the database.
namespace OEMFDTContainer.Runtime.Callbacks
{
    public interface IDTMTable
    {
        IDTMRecord Add(string id);
        IDTMRecord this[string id] { get; }
    }
}
