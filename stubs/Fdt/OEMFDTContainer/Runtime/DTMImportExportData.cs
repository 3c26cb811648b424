// Stand-in for the FDT container (outside code, no package serves it): the data of a DTM instance exported from a frame project.
namespace OEMFDTContainer.Runtime
{
    public class DTMImportExportData
    {
    }
}
