using Jigfdt.Fdt100;

namespace PELTELOR.ElreVia.FdtCommunicationManager
{
    /// <summary>
    /// A protocol service that a communication channel forwards the requests of a DTM to.
    /// </summary>
    public interface IFdtComService
    {
        void Abort(string fieldbusFrame);

        bool ConnectRequest(IFdtCommunicationEvents callBack, string invokeId, string fieldbusFrame);

        bool DisConnectRequest(string invokeId, string fieldbusFrame);

        bool TransactionRequest(string invokeId, string fieldbusFrame);
    }
}
