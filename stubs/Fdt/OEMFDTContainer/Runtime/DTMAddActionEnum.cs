// Stand-in for the FDT container (outside code, no package serves it): how a DTM is added to a topology.
namespace OEMFDTContainer.Runtime
{
    public enum DTMAddActionEnum
    {
        None,
        Validate
    }
}
