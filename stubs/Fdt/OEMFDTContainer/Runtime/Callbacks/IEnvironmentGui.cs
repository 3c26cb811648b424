// Stand-in for the FDT container (outside code, no package serves it): the environment's user interface.
namespace OEMFDTContainer.Runtime.Callbacks
{
    public interface IEnvironmentGui
    {
        IEnvironmentDialog OpenDialog(string dtmID, string caption, bool captionIsApplicationID, bool sizable, IEnvironmentWindowCallback callback);
    }
}
