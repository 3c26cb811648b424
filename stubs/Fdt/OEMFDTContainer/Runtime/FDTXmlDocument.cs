// Stand-in for the FDT container (outside code, no package serves it): an FDT XML document.
namespace OEMFDTContainer.Runtime
{
    public class FDTXmlDocument
    {
        public string FDTXml { get; set; }
    }
}
