// Stand-in for the FDT container (outside code, no package serves it): a DTM of a frame project.
namespace OEMFDTContainer.Runtime
{
    public interface IDTMListItem
    {
        string DTMID { get; }
        DTMDeviceTypeInfo DTMDeviceTypeInfo { get; }
        DTMStateEnum DTMState { get; }
        IDTMProxy OpenDTM();
    }
}
