// Stand-in for the FDT container (outside code, no package serves it): a device type entry.
namespace OEMFDTContainer.Runtime.DTMCatalogData
{
    public class DeviceTypeInfoEntry
    {
    }
}
