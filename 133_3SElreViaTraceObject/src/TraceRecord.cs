using System.Collections.Generic;

namespace PELTELOR.ElreVia.TraceObject
{
    /// <summary>What a trace records: the variables, when it triggers, and under which condition.</summary>
    public class TraceRecord
    {
        public string stTriggerVariable = string.Empty;

        public string stCondition = string.Empty;

        public List<TraceVariable> VariableList { get; } = new List<TraceVariable>();
    }
}
