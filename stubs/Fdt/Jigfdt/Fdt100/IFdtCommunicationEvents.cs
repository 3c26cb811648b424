// Stand-in for the FDT container: the FDT 1.x callback a DTM gives a communication channel.
namespace Jigfdt.Fdt100
{
    public interface IFdtCommunicationEvents
    {
        void OnAbort(string communicationReference);
        void OnConnectResponse(string invokeId, string response);
        void OnDisconnectResponse(string invokeId, string response);
        void OnTransactionResponse(string invokeId, string response);
    }
}
