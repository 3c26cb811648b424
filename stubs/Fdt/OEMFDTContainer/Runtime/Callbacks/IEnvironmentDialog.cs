// Stand-in for the FDT container (outside code, no package serves it): a dialog of the environment.
namespace OEMFDTContainer.Runtime.Callbacks
{
    public interface IEnvironmentDialog
    {
        object AddActiveXControl(string progID);

        void ShowModal();

        void CloseWindow();
    }
}
