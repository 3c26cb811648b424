// Stand-in for the FDT container (outside code, no package serves it): the environment's user interface (second version).
namespace OEMFDTContainer.Runtime.Callbacks
{
    public interface IEnvironmentGui2
    {
    }
}
