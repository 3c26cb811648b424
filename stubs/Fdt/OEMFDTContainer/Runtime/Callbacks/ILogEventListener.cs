// Stand-in for the FDT container (outside code, no package serves it): the listener of log events.
namespace OEMFDTContainer.Runtime.Callbacks
{
    public interface ILogEventListener
    {
    }
}
