// Stand-in for the FDT container (outside code, no package serves it): the types of a DTM.
namespace OEMFDTContainer.Runtime
{
    public enum DTMType
    {
        Generic,
        Device,
        Comm,
        Gateway,
        Master,
        DTMType_Gateway,
        // the names that a DTM device's "dtmType" attribute gives
        device = Device,
        communication = Comm,
        gateway = Gateway
    }
}
