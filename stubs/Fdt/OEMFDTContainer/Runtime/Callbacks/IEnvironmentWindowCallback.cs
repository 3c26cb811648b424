// Stand-in for the FDT container (outside code, no package serves it): the callback of an environment window.
namespace OEMFDTContainer.Runtime.Callbacks
{
    public interface IEnvironmentWindowCallback
    {
        void CloseRequest(bool bForce);
    }
}
