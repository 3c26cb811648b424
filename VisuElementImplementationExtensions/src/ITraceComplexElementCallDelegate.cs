using PELTELOR.ElreVia.TraceObject;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisuGenerated;

namespace PELTELOR.ElreVia.VisuElementImplementationExtensions
{
    /// <summary>What the trace element's call asks of the project: its trace, record, plot and variable types.</summary>
    public interface ITraceComplexElementCallDelegate
    {
        /// <summary>The trace object that the element configures; null when there is none.</summary>
        object GetTraceObject(IVisualElem visualElem, IComplexElementCallInitializeParameters initParams);

        /// <summary>The name of that trace, which the generated trace program is named after.</summary>
        string GetTrace(IVisualElem visualElem, IComplexElementCallInitializeParameters initParams);

        /// <summary>The record that the element configures; null when the trace has none of its name.</summary>
        ITraceRecord GetTraceRecord(ITraceObject5 trace);

        IPlotLib GetPlotLib(ITraceObject5 trace, ITraceRecord record);

        /// <summary>The IEC type of the traced variable in the application's last compile; null when it is not found.</summary>
        string GetVariableType(IComplexElementCallInitializeParameters initParams, ITraceRecord record, string stVariable);
    }
}
