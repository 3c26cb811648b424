// Stand-in for the IDE platform: a handler of a tree table view's event that the handler may cancel.
namespace PELTELOR.ElreVia.Controls.Controls
{
    public delegate void TreeTableViewCancelEventHandler(object sender, TreeTableViewCancelEventArgs e);
}
