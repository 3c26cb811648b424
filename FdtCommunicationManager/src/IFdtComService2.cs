using Jigfdt.Fdt100;
using PELTELOR.ElreVia.Core.Online;

namespace PELTELOR.ElreVia.FdtCommunicationManager
{
    /// <summary>
    /// A protocol service that also takes the online device of the channel on connect.
    /// </summary>
    public interface IFdtComService2 : IFdtComService
    {
        bool ConnectRequest(IFdtCommunicationEvents callBack, string invokeId, string fieldbusFrame, IOnlineDevice onlineDevice);
    }
}
