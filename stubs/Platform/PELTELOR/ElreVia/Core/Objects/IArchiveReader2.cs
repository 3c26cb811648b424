// Stand-in for the IDE platform: an archive reader that reads with the shared tables of a compiled library.
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IArchiveReader2 : IArchiveReader
    {
    }
}
