// Stand-in for the FDT container (outside code, no package serves it): a topology record of the database.
namespace OEMFDTContainer.Runtime.Callbacks
{
    public interface ITopologyRecord
    {
        string NodeID { get; }
    }
}
