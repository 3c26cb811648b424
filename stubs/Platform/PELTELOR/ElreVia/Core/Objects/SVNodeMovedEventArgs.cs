// Stand-in for the IDE platform: tells that a node of a structured view moved to another parent.
namespace PELTELOR.ElreVia.Core.Objects
{
    public class SVNodeMovedEventArgs : SVNodeEventArgs
    {
        public SVNodeMovedEventArgs(ISVNode node) : base(node)
        {
        }
    }
}
