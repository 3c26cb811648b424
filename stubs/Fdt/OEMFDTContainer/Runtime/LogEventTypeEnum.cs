// Stand-in for the FDT container (outside code, no package serves it): the kinds of log events.
namespace OEMFDTContainer.Runtime
{
    public enum LogEventTypeEnum 
    {
    }
}
