// Stand-in for the IDE platform: handles that a node of a structured view was added, removed or loaded.
namespace PELTELOR.ElreVia.Core.Objects
{
    public delegate void SVNodeEventHandler(object sender, SVNodeEventArgs e);
}
