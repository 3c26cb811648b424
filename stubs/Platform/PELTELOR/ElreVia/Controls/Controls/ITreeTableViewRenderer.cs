// Stand-in for the IDE platform: the renderer of a tree-table view's cells.
namespace PELTELOR.ElreVia.Controls.Controls
{
    public interface ITreeTableViewRenderer
    {
    }
}
