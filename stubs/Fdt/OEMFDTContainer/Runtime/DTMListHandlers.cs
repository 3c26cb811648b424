// Stand-in for the FDT container (outside code, no package serves it): the handlers of the DTM list events.
namespace OEMFDTContainer.Runtime
{
    public delegate void DTMEventHandler(object sender, string dtmID);

    public delegate void DTMStateChangedHandler(object sender, string dtmID, DTMStateEnum dtmState, CommunicationError error);

    public delegate void DTMTransferFinishedHandler(object sender, string dtmID, bool success);

    public delegate void DTMFunctionFinishedHandler(object sender, string dtmID, string functionID, bool success);

    public delegate void DTMMessageHandler(object sender, string dtmID, string message);

    public delegate void DTMProgressHandler(object sender, string dtmID, int progress, string message, bool show);
}
