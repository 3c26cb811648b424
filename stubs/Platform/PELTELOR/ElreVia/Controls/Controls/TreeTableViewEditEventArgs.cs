// Stand-in for the IDE platform: the arguments of a tree-table view's cell edit.
namespace PELTELOR.ElreVia.Controls.Controls
{
    public class TreeTableViewEditEventArgs : System.EventArgs
    {
    }
}
