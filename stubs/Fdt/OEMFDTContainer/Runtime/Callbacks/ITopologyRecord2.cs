// Stand-in for the FDT container (outside code, no package serves it): a topology record of the database (second version).
namespace OEMFDTContainer.Runtime.Callbacks
{
    public interface ITopologyRecord2
    {
    }
}
