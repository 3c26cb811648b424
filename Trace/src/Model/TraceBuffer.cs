using System.Collections.Generic;

namespace PELTELOR.ElreVia.Trace
{
    /// <summary>The samples of one signal, oldest first.</summary>
    public class TraceBuffer
    {
        public List<TraceSample> Samples { get; } = new List<TraceSample>();
    }
}
