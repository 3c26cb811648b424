// Stand-in for the IDE platform: an archive writer that can store generic collections as non-generic ones.
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IArchiveWriter4 : IArchiveWriter
    {
        bool ForceNonGenericCollectionSerialization { get; set; }
    }
}
