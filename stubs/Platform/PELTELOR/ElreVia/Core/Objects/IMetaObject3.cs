// Stand-in for the IDE platform: an object that keeps when it was last changed.
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IMetaObject3 : IMetaObject
    {
        long TimeStamp { get; }
    }
}
