// Stand-in for the IDE platform: a logger entry whose text a handler may extend before it is shown.
namespace PELTELOR.ElreVia.Core.Online
{
    public interface ILoggerEntries2 : ILoggerEntries
    {
        new string Info { get; set; }
    }
}
