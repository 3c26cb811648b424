// Stand-in for the FDT container (outside code, no package serves it): the instance data list of a DTM.
namespace OEMFDTContainer.Runtime
{
    public class DTMItemInfoListXml
    {
        public string FDTXml { get; set; }
    }
}
