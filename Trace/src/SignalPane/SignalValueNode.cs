/*
 * A read-only leaf row of the signal tree table that shows one trace signal's values at the
 * cursors. It stores no cursor values itself: every GetValue call asks the supplied delegate for
 * fresh draw info, so the row follows cursor moves without being rebuilt. Editing, children and
 * reordering are not supported.
 */
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.Trace.SignalPane
{
    /// <summary>
    /// The row below a signal in cursor mode: the signal's values at the cursors and their difference.
    /// </summary>
    internal sealed class SignalValueNode : ISignalNode
    {
        private readonly TraceSignal m_ts;
        private readonly GetCursorsDrawInfo m_getCursorsDrawInfo;
        private readonly ITreeTableNode m_ndParent;

        public SignalValueNode(TraceSignal ts, GetCursorsDrawInfo getCursorsDrawInfo, ITreeTableNode ndParent, int signalIndex)
        {
            m_ts = ts;
            m_getCursorsDrawInfo = getCursorsDrawInfo;
            m_ndParent = ndParent;
            SignalIndex = signalIndex;
        }

        public TraceSignal Signal => m_ts;

        public int SignalIndex { get; }

        /// <summary>"first | second | diff" of the cursors; a missing cursor is left out.</summary>
        public object GetValue(int nColumnIndex)
        {
            // A null delegate, null info or a missing first cursor all give an empty cell.
            FCursorsDrawInfo info = m_getCursorsDrawInfo?.Invoke(m_ts);
            if (info == null || info.FirstCursor == null)
                return string.Empty;
            // With no distinct second cursor (none, or the very same object as the first), only
            // the first value is shown.
            if (info.SecondCursor == null || info.SecondCursor == info.FirstCursor)
                return info.FirstCursor.Value;
            // The column index is not used, so every column shows this same text.
            return string.Format("{0} | {1} | {2}", info.FirstCursor.Value, info.SecondCursor.Value, info.DiffString);
        }

        public void SetValue(int nColumnIndex, object value)
        {
            throw new System.InvalidOperationException();
        }

        public bool HasChildren => false;

        public int ChildCount => 0;

        public ITreeTableNode GetChild(int nIndex)
        {
            throw new System.InvalidOperationException();
        }

        public ITreeTableNode Parent => m_ndParent;

        /// <summary>
        /// The row has no children, so no node is ever found.
        /// </summary>
        public int GetIndex(ITreeTableNode node) => -1;

        public bool IsEditable(int nColumnIndex) => false;

        /// <summary>
        /// Does nothing, since a leaf has nothing to reorder.
        /// </summary>
        public void SwapChildren(int nIndex1, int nIndex2)
        {
        }
    }
}
