/*
 * A leaf row in the signal tree table that stands for one TraceSignal and keeps its SignalIndex,
 * which SignalNodeDescription compares to find the same row again. It has no children and is
 * read-only: GetChild and SetValue throw, GetIndex returns -1 and SwapChildren does nothing.
 */
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.Trace.SignalPane
{
    internal sealed class SignalNode : ISignalNode, ITreeTableNode
    {
        private TraceSignal m_ts;
        private ITreeTableNode m_ndParent;

        public SignalNode(TraceSignal ts, ITreeTableNode ndParent, int signalIndex)
        {
            m_ts = ts;
            m_ndParent = ndParent;
            SignalIndex = signalIndex;
        }

        #region ITreeTableNode
        /// <summary>
        /// Returns the signal itself for every column, leaving it to the view to decide what to
        /// display.
        /// </summary>
        public object GetValue(int nColumnIndex)
        {
            return m_ts;
        }

        public void SetValue(int nColumnIndex, object value)
        {
            throw new System.InvalidOperationException();
        }

        public bool HasChildren
        {
            get
            {
                return false;
            }
        }

        public int ChildCount
        {
            get
            {
                return 0;
            }
        }

        public ITreeTableNode GetChild(int nIndex)
        {
            throw new System.InvalidOperationException();
        }

        public ITreeTableNode Parent
        {
            get
            {
                return m_ndParent;
            }
        }

        public int GetIndex(ITreeTableNode node)
        {
            return -1;
        }

        public bool IsEditable(int nColumnIndex)
        {
            return false;
        }

        public void SwapChildren(int nIndex1, int nIndex2)
        {
        }
        #endregion

        public TraceSignal Signal
        {
            get
            {
                return m_ts;
            }
        }

	/// <summary>
	/// Set once in the constructor; the private setter keeps it fixed afterwards.
	/// </summary>
	public int SignalIndex { get; private set; }
    }
}
