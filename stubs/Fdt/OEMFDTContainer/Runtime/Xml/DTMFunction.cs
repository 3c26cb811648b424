// Stand-in for the FDT container (outside code, no package serves it): a function of a DTM.
namespace OEMFDTContainer.Runtime.Xml
{
    public class DTMFunction : DTMFunctionElement
    {
    }
}
