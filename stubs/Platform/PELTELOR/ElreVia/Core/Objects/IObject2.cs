// Stand-in for the IDE platform: the second version of the object interface.
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IObject2 : IObject
    {
    }
}
