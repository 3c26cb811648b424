// Stand-in for the FDT container (outside code, no package serves it): a data set format of the catalogue.
namespace OEMFDTContainer.Runtime.DTMCatalogData
{
    public class DataSetFormatInfo
    {
        public string ID { get; set; }
        public DeviceTypeInfo[] DeviceTypesUsingFormat { get; set; }
    }
}
