/*
 * Event argument types for the signal pane: adding a variable, an expression or an existing signal
 * at a position, moving or copying a signal between positions, and reporting the selected signal.
 * Each type fixes its values in the constructor and exposes them read-only. The constructors throw
 * argument exceptions for negative indices and for missing required inputs, so handlers can rely
 * on the values they receive.
 */
using System;
using PELTELOR.ElreVia.TraceObject;

namespace PELTELOR.ElreVia.Trace.SignalPane
{
    public class EventArgsAddSignalVariable : EventArgs
    {
        /// <summary>
        /// Throws for a null variable or a negative index; the diagram is not checked and may be
        /// null.
        /// </summary>
        public EventArgsAddSignalVariable(ITraceVariable variable, int index, ITraceDiagram diagram)
        {
            if (variable == null)
                throw new ArgumentNullException("variable");
            if (index < 0)
                throw new ArgumentOutOfRangeException("index");
            Variable = variable;
            Index = index;
            Diagram = diagram;
        }

        public ITraceVariable Variable { get; private set; }
	public int Index { get; private set; }
	/// <summary>
	/// Internal, so only this assembly can read which diagram the variable is meant for.
	/// </summary>
	internal ITraceDiagram Diagram { get; private set; }
    }

    public class EventArgsAddSignal : EventArgs
    {
        private readonly string m_stExpression;
        private readonly int m_idxDst;

        /// <summary>
        /// Rejects null, empty or whitespace-only expressions such as "  ", and negative
        /// destination indices; both cases throw ArgumentException with the parameter name as its
        /// message.
        /// </summary>
        public EventArgsAddSignal(string stExpression, int idxDst)
        {
            if (string.IsNullOrWhiteSpace(stExpression))
                throw new ArgumentException("stExpression");
            if (idxDst < 0)
                throw new ArgumentException("idxDst");

            m_stExpression = stExpression;
            m_idxDst = idxDst;
        }

        public string Expression
        {
            get
            {
                return m_stExpression;
            }
        }

        public int DestIndex
        {
            get
            {
                return m_idxDst;
            }
        }
    }

    public class EventArgsAddSignalNode : EventArgs
    {
        private readonly TraceSignal m_ts;
        private readonly int m_idxDst;
        private readonly ITraceDiagram m_diagram;

        /// <summary>
        /// The signal must be non-null and the index non-negative; a null diagram is accepted.
        /// </summary>
        public EventArgsAddSignalNode(TraceSignal ts, int idxDst, ITraceDiagram diagram)
        {
            if (ts == null)
                throw new ArgumentNullException("ts");
            if (idxDst < 0)
                throw new ArgumentException("idxDst");

            m_ts = ts;
            m_idxDst = idxDst;
            m_diagram = diagram;
        }

        public TraceSignal Signal
        {
            get
            {
                return m_ts;
            }
        }

        public int DestIndex
        {
            get
            {
                return m_idxDst;
            }
        }

        internal ITraceDiagram Diagram
        {
            get
            {
                return m_diagram;
            }
        }
    }

    public class SelectedSignalChangedEventArgs : EventArgs
    {
	/// <summary>
	/// Nothing is checked here: a null signal is passed through unchanged, so handlers must allow
	/// for it.
	/// </summary>
	public SelectedSignalChangedEventArgs(TraceSignal selectedSignal)
	{
		SelectedSignal = selectedSignal;
	}
	public TraceSignal SelectedSignal { get; private set; }
    }

    public class EventArgsMoveSignal : EventArgs
    {
        private readonly int m_idxSrc;
        private readonly int m_idxDst;
        private readonly int m_iParentNodeIndexSrc;
        private readonly int m_iParentNodeIndexDst;
        private readonly bool m_bCopy;

        /// <summary>
        /// Only the two positions are range-checked; the parent node indices are stored as given,
        /// and bCopy is exposed through Copy.
        /// </summary>
        public EventArgsMoveSignal(int idxSrc, int idxDst, int iParentNodeIndexSrc, int iParentNodeIndexDst, bool bCopy)
        {
            if (idxSrc < 0 || idxDst < 0)
                throw new ArgumentException();
            m_idxSrc = idxSrc;
            m_idxDst = idxDst;
            m_iParentNodeIndexSrc = iParentNodeIndexSrc;
            m_iParentNodeIndexDst = iParentNodeIndexDst;
            m_bCopy = bCopy;
        }

        public int SourceIndex
        {
            get
            {
                return m_idxSrc;
            }
        }

        public int DestIndex
        {
            get
            {
                return m_idxDst;
            }
        }

        internal int ParentNodeIndexSrc
        {
            get
            {
                return m_iParentNodeIndexSrc;
            }
        }

        internal int ParentNodeIndexDst
        {
            get
            {
                return m_iParentNodeIndexDst;
            }
        }

        internal bool Copy
        {
            get
            {
                return m_bCopy;
            }
        }
    }
}
