// Stand-in for the IDE platform: a plug-in's handler of the logger entries of its runtime components.
namespace PELTELOR.ElreVia.Core.Online
{
    public interface ILoggerEntriesHandler
    {
        /// <summary>True when the entry is one of the handler's (it may have extended its text).</summary>
        bool HandleLoggerEntry(ILoggerEntries2 loggerEntry);
    }
}
