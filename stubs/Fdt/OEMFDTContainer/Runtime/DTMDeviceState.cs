// Stand-in for the FDT container (outside code, no package serves it): the device states of a DTM.
namespace OEMFDTContainer.Runtime
{
    public enum DTMDeviceState
    {
        Configured
    }
}
