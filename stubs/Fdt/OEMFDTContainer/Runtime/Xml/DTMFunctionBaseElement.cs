// Stand-in for the FDT container (outside code, no package serves it): the base of the function elements of a DTM.
namespace OEMFDTContainer.Runtime.Xml
{
    public class DTMFunctionBaseElement 
    {
    }
}
