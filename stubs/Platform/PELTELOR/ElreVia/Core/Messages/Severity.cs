// Stand-in for the IDE platform: the severity of a message.
namespace PELTELOR.ElreVia.Core.Messages
{
    public enum Severity
    {
        FatalError,
        Error,
        Warning,
        Information,
        Text,
        LogInternal,
        Info,
        VerboseInfo,
        PreInfo,
    }
}
