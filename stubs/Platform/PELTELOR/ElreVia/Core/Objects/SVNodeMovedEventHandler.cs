// Stand-in for the IDE platform: handles that a node of a structured view moved to another parent.
namespace PELTELOR.ElreVia.Core.Objects
{
    public delegate void SVNodeMovedEventHandler(object sender, SVNodeMovedEventArgs e);
}
