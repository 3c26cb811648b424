// Stand-in for the FDT container (outside code, no package serves it): a data set format of a DTM.
namespace OEMFDTContainer.Runtime
{
    public class DataSetFormat
    {
        public string ID { get; set; }
    }
}
