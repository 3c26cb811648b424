// Stand-in for the FDT container (outside code, no package serves it): a project record of the database.
namespace OEMFDTContainer.Runtime.Callbacks
{
    public interface IProjectRecord
    {
        string LoadCustomAttributes(string projectID);
        byte[] LoadEngineeringData(string projectID);
        IDTMTable DTMTable { get; }
    }
}
