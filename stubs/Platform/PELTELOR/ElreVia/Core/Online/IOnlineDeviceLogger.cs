// Stand-in for the IDE platform: the loggers of a connected controller and their entries.
namespace PELTELOR.ElreVia.Core.Online
{
    public interface IOnlineDeviceLogger
    {
        /// <summary>The names of the controller's loggers.</summary>
        string[] GetLoggerNames();

        /// <summary>The entries of that logger whose handle is above nAfterHandle, oldest first.</summary>
        ILoggerEntries[] ReadLoggerEntries(string stLogger, uint nAfterHandle);

        /// <summary>The name of the runtime component with that id.</summary>
        string GetComponentName(uint nCmpId);
    }
}
