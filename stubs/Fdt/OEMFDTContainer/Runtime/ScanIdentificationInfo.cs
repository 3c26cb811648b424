// Stand-in for the FDT container (outside code, no package serves it): the identification of a device found by a scan.
namespace OEMFDTContainer.Runtime
{
    public class ScanIdentificationInfo
    {
        public string BusAddress { get; set; }
        public IdValue IdType { get; set; }

        public IdValue ProtocolID { get; set; }
    }
}
