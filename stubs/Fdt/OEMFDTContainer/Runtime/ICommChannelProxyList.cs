// Stand-in for the FDT container (outside code, no package serves it): the communication channels of a DTM.
namespace OEMFDTContainer.Runtime
{
    public interface ICommChannelProxyList : System.Collections.Generic.IEnumerable<ICommChannelProxy>
    {
        ICommChannelProxy this[int index] { get; }

        ICommChannelProxy this[string channelID] { get; }

        int Count();
    }
}
