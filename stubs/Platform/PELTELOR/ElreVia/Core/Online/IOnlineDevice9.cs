// Stand-in for the IDE platform: an online device that tells the size of its communication buffer.
namespace PELTELOR.ElreVia.Core.Online
{
    public interface IOnlineDevice9 : IOnlineDevice7
    {
        /// <summary>The bytes that one service of the device may carry; 0 when unknown.</summary>
        int CommunicationBufferSize { get; }
    }
}
