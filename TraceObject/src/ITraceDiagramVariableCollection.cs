using System.Collections.Generic;

namespace PELTELOR.ElreVia.TraceObject
{
    /// <summary>The variables of a diagram, in the order it shows them.</summary>
    public interface ITraceDiagramVariableCollection : IList<ITraceDiagramVariable>
    {
        /// <summary>A new diagram variable for the trace's variable (not yet added).</summary>
        ITraceDiagramVariable CreateVar(ITraceVariable variable);
    }
}
