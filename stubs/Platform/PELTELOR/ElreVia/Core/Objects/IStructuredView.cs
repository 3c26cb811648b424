// Stand-in for the IDE platform: a structured view (the tree of a navigator) of a project's objects:
// its nodes, their events, and the copy/paste streams of nodes.
using System;
using System.Collections;
using System.IO;

namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IStructuredView
    {
        /// <summary>The node of the object; null when the project does not hold it.</summary>
        ISVNode GetNode(Guid objectGuid);

        /// <summary>The nodes at the top of the project.</summary>
        ISVNode[] Children { get; }

        event SVNodeEventHandler NodeAdded;

        event SVNodeEventHandler NodeRemoved;

        /// <summary>Raised for each object of a project that is opened.</summary>
        event SVNodeEventHandler NodeLoaded;

        event SVNodeModifiedEventHandler NodeModified;

        event SVNodeMovedEventHandler NodeMoved;

        event SVNodeRenamedEventHandler NodeRenamed;

        /// <summary>Writes the objects of the nodes (with all below them when bRecursive) to the stream.</summary>
        void CopyToStream(ISVNode[] nodes, Stream stream, bool bRecursive);

        /// <summary>
        /// Adds copies of the objects of a copy stream below the destination (null: at the top), before
        /// the node insertBefore (null: after the last). pastedObjects (null: not wanted) receives an
        /// IPastedObject for each object added.
        /// </summary>
        void PasteFromStream(ISVNode destination, Stream stream, ArrayList pastedObjects, ISVNode insertBefore);

        /// <summary>Removes the objects of the nodes from the project.</summary>
        void Remove(ISVNode[] nodes);
    }
}
