// Stand-in for the IDE platform: a value that the archives can store, in its later form.
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IArchivable2 : IArchivable
    {
    }
}
