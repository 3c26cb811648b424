// Stand-in for the IDE platform: merges two versions of an object (project compare).
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IObjectMerger
    {
    }
}
