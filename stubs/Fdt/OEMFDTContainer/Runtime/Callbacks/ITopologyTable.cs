// Stand-in for the FDT container (outside code, no package serves it): the topology table of the database.
namespace OEMFDTContainer.Runtime.Callbacks
{
    public interface ITopologyTable
    {
    }
}
