// Stand-in for the IDE platform: the light description of an object of a project.
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IMetaObjectStub
    {
    }
}
