// Stand-in for the FDT container (outside code, no package serves it): the database adapter of the environment.
namespace OEMFDTContainer.Runtime.Callbacks
{
    public interface IDBAdapter
    {
        IProjectRecord GetProjectRecord(string projectName, UserInformation userInformation, DataAccessModeEnum dataAccessMode, out UserInformation[] competitiveUser);
    }
}
