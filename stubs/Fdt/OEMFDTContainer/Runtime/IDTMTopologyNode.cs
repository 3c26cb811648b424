// Stand-in for the FDT container (outside code, no package serves it): a DTM node of a topology.
namespace OEMFDTContainer.Runtime
{
    public interface IDTMTopologyNode : ITopologyNode
    {
    }
}
