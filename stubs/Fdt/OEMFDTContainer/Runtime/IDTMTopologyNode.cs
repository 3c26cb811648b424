// Stand-in for the FDT container (outside code, no package serves it): a node of the DTM topology.
namespace OEMFDTContainer.Runtime
{
    public interface IDTMTopologyNode
    {
    }
}
