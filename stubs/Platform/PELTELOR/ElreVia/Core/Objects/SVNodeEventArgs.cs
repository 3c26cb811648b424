// Stand-in for the IDE platform: the node of a structured view that an event is about.
using System;

namespace PELTELOR.ElreVia.Core.Objects
{
    public class SVNodeEventArgs : EventArgs
    {
        public SVNodeEventArgs(ISVNode node)
        {
            Node = node;
        }

        public ISVNode Node { get; }
    }
}
