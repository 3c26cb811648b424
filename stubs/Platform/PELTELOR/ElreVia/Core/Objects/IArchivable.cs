// Stand-in for the IDE platform: a value that the archives can store.
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IArchivable
    {
    }
}
