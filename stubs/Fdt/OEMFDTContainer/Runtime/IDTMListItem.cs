// Stand-in for the FDT container (outside code, no package serves it): an item of a DTM list.
namespace OEMFDTContainer.Runtime
{
    public interface IDTMListItem
    {
    }
}
