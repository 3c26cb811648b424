// Stand-in for the FDT container (outside code, no package serves it): the instance data to write into a DTM.
namespace OEMFDTContainer.Runtime
{
    public class DTMItemListXml
    {
        public DTMItemListXml(string fdtXml)
        {
            FDTXml = fdtXml;
        }

        public string FDTXml { get; }
    }
}
