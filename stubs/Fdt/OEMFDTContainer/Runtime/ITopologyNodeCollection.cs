// Stand-in for the FDT container (outside code, no package serves it): nodes of a topology.
namespace OEMFDTContainer.Runtime
{
    public interface ITopologyNodeCollection : System.Collections.Generic.IEnumerable<ITopologyNode>
    {
    }
}
