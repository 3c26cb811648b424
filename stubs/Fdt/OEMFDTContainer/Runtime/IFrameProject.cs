// Stand-in for the FDT container (outside code, no package serves it): a project of the FDT frame.
namespace OEMFDTContainer.Runtime
{
    public interface IFrameProject
    {
        string ProjectID { get; }
        string ProjectName { get; }
        IDTMList DTMs { get; }
        ITopology Topology { get; }
        void SaveProject(bool bForce);
        void DisposeRequest(bool bForce);
    }
}
