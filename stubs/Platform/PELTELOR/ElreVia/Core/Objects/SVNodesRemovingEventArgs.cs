// Stand-in for the IDE platform: the nodes about to be removed from a project.
using System;

namespace PELTELOR.ElreVia.Core.Objects
{
    public class SVNodesRemovingEventArgs : EventArgs
    {
        public SVNodesRemovingEventArgs(ISVNode[] nodesToDelete)
        {
            SVNodesToDelete = nodesToDelete;
        }

        public ISVNode[] SVNodesToDelete { get; }
    }
}
