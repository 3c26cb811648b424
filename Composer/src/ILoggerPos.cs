namespace PELTELOR.ElreVia.Composer
{
    /// <summary>Where a log entry points to.</summary>
    public interface ILoggerPos
    {
    }
}
