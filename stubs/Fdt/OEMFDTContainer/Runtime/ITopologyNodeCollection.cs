// Stand-in for the FDT container (outside code, no package serves it): nodes of a topology.
namespace OEMFDTContainer.Runtime
{
    public interface ITopologyNodeCollection : System.Collections.Generic.IEnumerable<ITopologyNode>
    {
        int Count();

        /// <summary>The node of that ID; null where there is none.</summary>
        ITopologyNode this[string nodeID] { get; }
    }
}
