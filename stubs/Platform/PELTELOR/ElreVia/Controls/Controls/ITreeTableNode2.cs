// Stand-in for the IDE platform: a tree-table node, version 2.
namespace PELTELOR.ElreVia.Controls.Controls
{
    public interface ITreeTableNode2 : ITreeTableNode
    {
    }
}
