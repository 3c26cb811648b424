// Stand-in for the IDE platform: the objects of a project not yet opened, a project is created from.
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IProjectSource
    {
        IProjectSourceNode[] RootObjects { get; }
    }
}
