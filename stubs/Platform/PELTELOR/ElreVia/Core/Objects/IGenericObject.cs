// Stand-in for the IDE platform: an object that the archives store and copy (the generic objects).
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IGenericObject
    {
    }
}
