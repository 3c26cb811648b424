// Stand-in for the FDT container (outside code, no package serves it): the multi-user environment.
namespace OEMFDTContainer.Runtime.Callbacks
{
    public interface IMultiUserEnvironment
    {
    }
}
