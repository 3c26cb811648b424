// Stand-in for the IDE platform: a node of the tree of the objects of a project.
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IPSNode
    {
        string GetName(bool bDisplayName);
    }
}
