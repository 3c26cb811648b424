// Stand-in for the FDT container (outside code, no package serves it): a project record of the database.
namespace OEMFDTContainer.Runtime
{
    public interface IProjectRecord
    {
    }
}
