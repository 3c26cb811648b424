// Stand-in for the IDE platform: the arguments of a tree-table view's cancellable node event.
namespace PELTELOR.ElreVia.Controls.Controls
{
    public class TreeTableViewCancelEventArgs : System.ComponentModel.CancelEventArgs
    {
    }
}
