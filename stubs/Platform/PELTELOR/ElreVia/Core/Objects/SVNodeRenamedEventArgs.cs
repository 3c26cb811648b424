// Stand-in for the IDE platform: tells that the object of a node of a structured view was renamed.
namespace PELTELOR.ElreVia.Core.Objects
{
    public class SVNodeRenamedEventArgs : SVNodeEventArgs
    {
        public SVNodeRenamedEventArgs(ISVNode node) : base(node)
        {
        }
    }
}
