// Stand-in for the IDE platform: an entry of a controller's logger.
namespace PELTELOR.ElreVia.Core.Online
{
    public interface ILoggerEntries
    {
        /// <summary>The id of the runtime component that wrote the entry.</summary>
        uint CmpID { get; }

        uint ErrorID { get; }

        string Info { get; }
    }
}
