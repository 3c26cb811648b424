// Stand-in for the FDT container (outside code, no package serves it): a list of DTMs.
namespace OEMFDTContainer.Runtime
{
    public interface IDTMList
    {
    }
}
