// Stand-in for the FDT container (outside code, no package serves it): a document of a DTM.
namespace OEMFDTContainer.Runtime.Xml
{
    public class DTMDocument : DTMFunctionBaseElement
    {
        public string Path { get; set; }
    }
}
