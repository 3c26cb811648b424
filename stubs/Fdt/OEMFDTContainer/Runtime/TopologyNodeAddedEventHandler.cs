// Stand-in for the FDT container (outside code, no package serves it): a node added to a topology.
namespace OEMFDTContainer.Runtime
{
    public delegate void TopologyNodeAddedEventHandler(object sender, string nodeID, string parentNodeId);
}
