// Stand-in for the FDT container (outside code, no package serves it): the message dialog that a DTM asks for.
namespace OEMFDTContainer.Runtime.Callbacks
{
    public class DTMDialog 
    {
    }
}
