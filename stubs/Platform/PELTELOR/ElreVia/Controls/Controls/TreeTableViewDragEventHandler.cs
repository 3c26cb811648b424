// Stand-in for the IDE platform: the handler of a tree table view's row drag.
namespace PELTELOR.ElreVia.Controls.Controls
{
    public delegate void TreeTableViewDragEventHandler(object sender, TreeTableViewDragEventArgs e);
}
