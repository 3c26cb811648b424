// Stand-in for the FDT container (outside code, no package serves it): a device type of a catalogue DTM.
namespace OEMFDTContainer.Runtime.DTMCatalogData
{
    public class DeviceTypeInfo
    {
    }
}
