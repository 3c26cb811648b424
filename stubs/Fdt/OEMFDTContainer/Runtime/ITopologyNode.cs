// Stand-in for the FDT container (outside code, no package serves it): a node of the topology.
namespace OEMFDTContainer.Runtime
{
    public interface ITopologyNode
    {
    }
}
