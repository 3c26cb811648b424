/*
 * Severities of the composer's log, with ERROR as another name for Error.
 */
namespace PELTELOR.ElreVia.Composer
{
    public enum ELogSeverity
    {
        INFO,
        Warning,
        Error,
        ERROR = Error,
    }
}
