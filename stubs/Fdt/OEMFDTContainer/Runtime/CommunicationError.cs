// Stand-in for the FDT container (outside code, no package serves it): a communication error of a DTM.
namespace OEMFDTContainer.Runtime
{
    public class CommunicationError
    {
    }
}
