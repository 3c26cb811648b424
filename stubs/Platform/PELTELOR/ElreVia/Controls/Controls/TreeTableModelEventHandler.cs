// Stand-in for the IDE platform: the handler of a tree table model's node events.
namespace PELTELOR.ElreVia.Controls.Controls
{
    public delegate void TreeTableModelEventHandler(object sender, TreeTableModelEventArgs e);
}
