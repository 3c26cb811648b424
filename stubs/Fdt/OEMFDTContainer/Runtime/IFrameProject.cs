// Stand-in for the FDT container (outside code, no package serves it): a project of the FDT frame.
namespace OEMFDTContainer.Runtime
{
    public interface IFrameProject
    {
    }
}
