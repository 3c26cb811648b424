// Stand-in for the FDT container (outside code, no package serves it): the DTMs of a frame project.
namespace OEMFDTContainer.Runtime
{
    public interface IDTMCollection : System.Collections.Generic.IEnumerable<IDTMListItem>
    {
        void DisposeDTM(string dtmID, bool bSave, bool bRelease);

        IDTMListItem this[string dtmID] { get; }
        IDTMListItem[] Running { get; }
    }
}
