// Stand-in for the FDT container (outside code, no package serves it): an identification of a catalogue device type.
namespace OEMFDTContainer.Runtime.DTMCatalogData
{
    public class DeviceIdentification
    {
        public IdValue DeviceTypeId { get; set; }
    }
}
