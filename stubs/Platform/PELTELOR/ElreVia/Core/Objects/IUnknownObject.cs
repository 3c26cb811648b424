// Stand-in for the IDE platform: an object whose type no loaded plug-in provides.
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IUnknownObject : IObject
    {
    }
}
