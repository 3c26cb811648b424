// Stand-in for the IDE platform: handles that the object of a node of a structured view was renamed.
namespace PELTELOR.ElreVia.Core.Objects
{
    public delegate void SVNodeRenamedEventHandler(object sender, SVNodeRenamedEventArgs e);
}
