// Stand-in for the IDE platform: the storage versions of the archive being read.
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IArchiveVersionInfo
    {
    }
}
