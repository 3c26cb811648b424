using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.Trace.SignalPane
{
    /// <summary>A row of the signal pane that stands for a signal: its name row or its value row.</summary>
    internal interface ISignalNode : ITreeTableNode
    {
        TraceSignal Signal { get; }

        /// <summary>The index of the signal in the trace's signals.</summary>
        int SignalIndex { get; }
    }
}
