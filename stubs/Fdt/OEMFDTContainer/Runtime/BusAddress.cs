// Stand-in for the FDT container (outside code, no package serves it): the bus address of a DTM.
namespace OEMFDTContainer.Runtime
{
    public class BusAddress
    {
        public BusAddress(string busInformationXml)
        {
            BusInformationXml = busInformationXml;
        }

        public string BusAddressString { get; set; }
        public string BusInformationXml { get; set; }
    }
}
