// Stand-in for the FDT container (outside code, no package serves it): a DTM instance.
namespace OEMFDTContainer.Runtime
{
    public interface IDTMProxy
    {
    }
}
