// Stand-in for the FDT container (outside code, no package serves it): a database record.
namespace OEMFDTContainer.Runtime.Callbacks
{
    public interface IDBRecord2
    {
    }
}
