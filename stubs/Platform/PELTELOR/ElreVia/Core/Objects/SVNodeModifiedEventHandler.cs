// Stand-in for the IDE platform: handles that the object of a node of a structured view was changed.
namespace PELTELOR.ElreVia.Core.Objects
{
    public delegate void SVNodeModifiedEventHandler(object sender, SVNodeModifiedEventArgs e);
}
