// Stand-in for the FDT container (outside code, no package serves it): the kinds of log events.
namespace OEMFDTContainer.Runtime
{
    public enum LogEventTypeEnum
    {
        Verbose,
        Info,
        Information,
        Message,
        Action,
        Warning,
        Error,
        Exception,
        Fatal,
        LT_Warning,
        LT_Error,
        LogEventTypeError,
        leInformation,
        leWarning,
        leError,
        leFatalError
    }
}
