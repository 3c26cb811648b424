using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.Online;

namespace PELTELOR.ElreVia.TraceObject
{
    /// <summary>
    /// What a trace records: the variables, when it triggers, and under which condition; its
    /// diagrams; and, as the packet that the controller's trace manager runs, the samples it sent.
    /// </summary>
    public class TraceRecord : ITraceRecord6, ITraceRecord
    {
        /// <summary>The record's name, which a visualisation's trace element names after the trace's (TRACE.RECORD).</summary>
        public string stRecordName { get; set; } = "Record";

        public string stTriggerVariable = string.Empty;

        public string stCondition = string.Empty;

        public List<TraceVariable> VariableList { get; } = new List<TraceVariable>();

        public List<TraceDiagram> Diagrams { get; } = new List<TraceDiagram>();

        public string TaskName { get; set; } = "MainTask";

        public TriggerEdge TriggerEdge { get; set; } = TriggerEdge.Positive;

        public string TriggerLevel { get; set; } = string.Empty;

        public string stComment { get; set; } = string.Empty;

        public uint uiEveryNCycles { get; set; } = 1;

        public uint uiBufferEntries { get; set; } = 1000;

        public uint uiPostTriggerSamples { get; set; } = 50;

        public IList<string> Variables => VariableList.Where(v => v.Enabled).Select(v => v.stVariableName).ToList();

        /// <summary>The samples of the recording, each its time stamp and the values of Variables.</summary>
        public List<KeyValuePair<ulong, double[]>> Samples { get; } = new List<KeyValuePair<ulong, double[]>>();

        public void AddSample(ulong ulTimeStamp, double[] adValues)
        {
            Samples.Add(new KeyValuePair<ulong, double[]>(ulTimeStamp, adValues));
        }
    }
}
