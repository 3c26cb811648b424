using System;

namespace PELTELOR.ElreVia.Trace.SignalPane
{
    /// <summary>
    /// Objects with two different guids represent two different traces.
    /// </summary>
    internal struct DragAndDropSignalId
    {
        public readonly Guid gdTrace;
        public readonly TraceSignal ts;
        public readonly int idx;
        public readonly int iParentNodeIndex;
        // index of child node when source node is of type DiagramNode
        public readonly int iChildNodeIndex;

        /// <summary>
        /// Fields are fixed at construction. ts is not checked and may be null.
        /// </summary>
        public DragAndDropSignalId(Guid gdTr, TraceSignal ts_, int i, int iParentNodeIndex, int iChildNodeIndex)
        {
            gdTrace = gdTr;
            ts = ts_;
            idx = i;
            this.iParentNodeIndex = iParentNodeIndex;
            this.iChildNodeIndex = iChildNodeIndex;
        }
    }
}
