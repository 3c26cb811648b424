// Stand-in for the FDT container (outside code, no package serves it): the states of a DTM instance.
namespace OEMFDTContainer.Runtime
{
    public enum DTMStateEnum 
    {
    }
}
