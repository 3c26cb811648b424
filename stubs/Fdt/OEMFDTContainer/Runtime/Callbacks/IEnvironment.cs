// Stand-in for the FDT container (outside code, no package serves it): the environment that the frame offers the DTMs.
namespace OEMFDTContainer.Runtime.Callbacks
{
    public interface IEnvironment
    {
        IEnvironmentGui EnvironmentGui { get; }
    }
}
