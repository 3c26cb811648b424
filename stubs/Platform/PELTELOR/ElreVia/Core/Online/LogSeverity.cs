// Stand-in for the IDE platform: the severity of a controller's log entry (a message is an information).
namespace PELTELOR.ElreVia.Core.Online
{
    public enum LogSeverity
    {
        Information = 1,
        Message = Information,
        Warning = 2,
        Error = 4,
        Exception = 8,
        Debug = 16
    }
}
