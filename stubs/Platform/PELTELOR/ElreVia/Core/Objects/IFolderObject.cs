// Stand-in for the IDE platform: a folder of the project tree, which only groups the objects below it.
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IFolderObject : IObject
    {
    }
}
