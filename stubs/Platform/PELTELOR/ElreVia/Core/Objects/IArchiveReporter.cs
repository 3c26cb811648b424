// Stand-in for the IDE platform: told by an archive writer of what it stored (a caller may pass null).
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IArchiveReporter
    {
    }
}
