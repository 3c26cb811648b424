// Stand-in for the IDE platform: the tree table view that its parameter lists use (the plain one).
namespace PELTELOR.ElreVia.Controls.Controls
{
    public class ExtendedTreeTableView : TreeTableView
    {
    }
}
