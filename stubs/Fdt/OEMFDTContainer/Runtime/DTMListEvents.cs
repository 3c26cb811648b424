// Stand-in for the FDT container (outside code, no package serves it): the events of the DTMs of a frame project.
namespace OEMFDTContainer.Runtime
{
    public class DTMListEvents
    {
        public DTMStateChangedHandler DTMStateChanged;
        public DTMTransferFinishedHandler DTMDownloadFinished;
        public DTMTransferFinishedHandler DTMUploadFinished;
        public DTMEventHandler DTMParameterChanged;
        public DTMEventHandler DTMNavigation;
        public DTMEventHandler DTMDeviceTypeInfoChanged;
        public DTMFunctionFinishedHandler DTMFunctionFinished;
        public DTMMessageHandler DTMError;
        public DTMMessageHandler DTMPrint;
        public DTMProgressHandler DTMProgress;
    }
}
