// Stand-in for the FDT container (outside code, no package serves it): a window of the environment.
namespace OEMFDTContainer.Runtime.Callbacks
{
    public interface IEnvironmentWindow
    {
    }
}
