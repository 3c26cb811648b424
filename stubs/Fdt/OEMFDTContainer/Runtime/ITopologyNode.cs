// Stand-in for the FDT container (outside code, no package serves it): a node of a topology.
namespace OEMFDTContainer.Runtime
{
    public interface ITopologyNode
    {
        string NodeID { get; }
        ITopologyNodeCollection ChildNodes { get; }
    }
}
