// Stand-in for the FDT container: the FDT 1.x communication interface of a channel.
namespace Jigfdt.Fdt100
{
    public interface IFdtCommunication
    {
        void Abort(string fieldbusFrame);
        bool ConnectRequest(IFdtCommunicationEvents callBack, string invokeId, string protocolId, string fieldbusFrame);
        bool DisconnectRequest(string invokeId, string fieldbusFrame);
        string GetSupportedProtocols();
        bool SequenceBegin(string fieldbusFrame);
        bool SequenceEnd(string fieldbusFrame);
        bool SequenceStart(string fieldbusFrame);
        bool TransactionRequest(string invokeId, string fieldbusFrame);
    }
}
