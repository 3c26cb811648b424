// Stand-in for the FDT container (outside code, no package serves it): the topology of a project.
namespace OEMFDTContainer.Runtime
{
    public interface ITopology
    {
    }
}
