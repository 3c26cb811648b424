// Stand-in for the FDT container (outside code, no package serves it): a standard function of a DTM.
namespace OEMFDTContainer.Runtime.Xml
{
    public class DTMStandardFunction : DTMFunctionElement
    {
        public ApplicationIDEnum ApplicationID { get; set; }
    }
}
