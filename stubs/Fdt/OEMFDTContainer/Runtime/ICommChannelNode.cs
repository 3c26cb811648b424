// Stand-in for the FDT container (outside code, no package serves it): a communication channel node.
namespace OEMFDTContainer.Runtime
{
    public interface ICommChannelNode
    {
    }
}
