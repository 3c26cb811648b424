// Stand-in for the FDT container (outside code, no package serves it): the device type of a DTM instance.
namespace OEMFDTContainer.Runtime
{
    public class DTMDeviceTypeInfo
    {
    }
}
