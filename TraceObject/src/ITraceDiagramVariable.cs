using System;

namespace PELTELOR.ElreVia.TraceObject
{
    /// <summary>A variable that a diagram shows: the identification of the trace's variable.</summary>
    public interface ITraceDiagramVariable
    {
        Guid RelatedVariableIdentification { get; }
    }
}
