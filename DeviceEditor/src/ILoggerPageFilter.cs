using PELTELOR.ElreVia.Core.Online;

namespace PELTELOR.ElreVia.DeviceEditor
{
    /// <summary>
    /// Chooses the controller log entries that a device's log page shows (a field bus master shows
    /// only the entries of its own instance).
    /// </summary>
    public interface ILoggerPageFilter
    {
        bool ShowLoggerEntry(ILoggerEntries loggerEntry);
    }
}
