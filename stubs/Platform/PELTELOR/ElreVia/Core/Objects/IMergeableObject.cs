// Stand-in for the IDE platform: an object that the project compare can merge.
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IMergeableObject
    {
        IObjectMerger CreateMerger(IObject obj);
    }
}
