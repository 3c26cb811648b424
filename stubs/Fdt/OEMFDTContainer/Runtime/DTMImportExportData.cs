// Stand-in for the FDT container (outside code, no package serves it): the data of a DTM instance exported from a frame project.
namespace OEMFDTContainer.Runtime
{
    public class DTMImportExportData
    {
        public DTMDeviceTypeInfo DTMDeviceTypeInfo { get; set; }
        public string Data { get; set; }

        public string ExportToXML() => Data;

        public void ImportFromXML(string xml)
        {
            Data = xml;
        }
    }
}
