// Stand-in for the FDT container (outside code, no package serves it): a communication channel node of a topology.
namespace OEMFDTContainer.Runtime
{
    public interface ICommChannelNode : ITopologyNode
    {
        string ChannelID { get; }
    }
}
