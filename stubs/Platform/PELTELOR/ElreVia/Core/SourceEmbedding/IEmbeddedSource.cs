// Stand-in for the IDE platform: source embedded in another object (the cam object's files name this namespace).
namespace PELTELOR.ElreVia.Core.SourceEmbedding
{
    public interface IEmbeddedSource
    {
    }
}
