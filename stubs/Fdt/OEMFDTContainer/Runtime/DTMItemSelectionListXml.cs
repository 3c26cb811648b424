// Stand-in for the FDT container (outside code, no package serves it): the instance data to read from a DTM.
namespace OEMFDTContainer.Runtime
{
    public class DTMItemSelectionListXml
    {
        public DTMItemSelectionListXml(string fdtXml)
        {
            FDTXml = fdtXml;
        }

        public string FDTXml { get; }
    }
}
