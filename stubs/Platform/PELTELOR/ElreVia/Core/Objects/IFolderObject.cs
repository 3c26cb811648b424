// Stand-in for the IDE platform: a folder of a project, holding other objects.
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IFolderObject : IObject
    {
    }
}
