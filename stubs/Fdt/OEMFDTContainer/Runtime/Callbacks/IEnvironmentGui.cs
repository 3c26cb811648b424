// Stand-in for the FDT container (outside code, no package serves it): the environment's user interface.
namespace OEMFDTContainer.Runtime.Callbacks
{
    public interface IEnvironmentGui
    {
    }
}
