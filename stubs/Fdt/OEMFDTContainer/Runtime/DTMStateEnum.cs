// Stand-in for the FDT container (outside code, no package serves it): the states of a DTM instance.
namespace OEMFDTContainer.Runtime
{
    public enum DTMStateEnum
    {
        Undefined,
        NoState,
        Off,
        Offline,
        Online,
        OnlineCombination,
        OnlineNotAvailable,
        GoingOnline,
        GoingOffline,
        Running,
        Busy,
        Active,
        Deactivated,
        Destroyed,
        Cancel,
        CommunicationSet,
        DTMAccessed,
        DTMDownload,
        DTMUpload,
        DTMOffline,
        DTMOnline,
        Maintenance,
        Monitor,
        ProcessingOperation,
        Transfer
    }
}
