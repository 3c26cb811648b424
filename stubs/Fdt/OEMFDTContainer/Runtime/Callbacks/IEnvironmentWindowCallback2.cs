// Stand-in for the FDT container (outside code, no package serves it): the callback of an environment window, second version.
namespace OEMFDTContainer.Runtime.Callbacks
{
    public interface IEnvironmentWindowCallback2 : IEnvironmentWindowCallback
    {
        void CloseRequest(bool bForce, bool bNotifyDtm);
    }
}
