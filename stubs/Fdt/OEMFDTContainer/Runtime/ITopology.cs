// Stand-in for the FDT container (outside code, no package serves it): the topology of a frame project.
namespace OEMFDTContainer.Runtime
{
    public interface ITopology
    {
        TopologyEvents Events { get; }
        ITopologyNodeCollection AllNodes { get; }
        ITopologyNodeCollection RootNodes { get; }
        ITopologyNode AddDTM(string dtmID, string parentNodeID, string channelID, bool bValidate);
        ITopologyNode AddDTM(string dtmID, string parentNodeID, string channelID, DTMAddActionEnum action);
        void RemoveDTM(string dtmID, string parentDtmID, bool bRemoveFromTopology);
        ICommChannelNode RegisterCommChannel(string channelID);
    }
}
