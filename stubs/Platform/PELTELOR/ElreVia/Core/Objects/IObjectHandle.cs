// Stand-in for the IDE platform: a handle of an object as the object manager gives it to read.
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IObjectHandle
    {
        IObject Object { get; }
    }
}
