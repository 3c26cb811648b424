// Stand-in for the IDE platform: tells that the object of a node of a structured view was changed.
namespace PELTELOR.ElreVia.Core.Objects
{
    public class SVNodeModifiedEventArgs : SVNodeEventArgs
    {
        public SVNodeModifiedEventArgs(ISVNode node) : base(node)
        {
        }
    }
}
