// Stand-in for the IDE platform: the handler of a tree table view's edit events.
namespace PELTELOR.ElreVia.Controls.Controls
{
    public delegate void TreeTableViewEditEventHandler(object sender, TreeTableViewEditEventArgs e);
}
