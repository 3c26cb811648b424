// Stand-in for the FDT container (outside code, no package serves it): the instance data of a DTM.
namespace OEMFDTContainer.Runtime.Callbacks
{
    public interface IDTMInstanceData
    {
    }
}
