namespace PELTELOR.ElreVia.Composer
{
    /// <summary>The log of a generation.</summary>
    public interface ILogger
    {
        void Log(ELogSeverity severity, ILoggerPos pos, string stMessage);
    }
}
