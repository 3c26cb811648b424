/*
 * Tells whether a diagram shows a given trace variable, by comparing each diagram variable's
 * related identification with the variable's identification.
 */
using System.Linq;
using PELTELOR.ElreVia.TraceObject;

namespace PELTELOR.ElreVia.Trace.Configuration.Common
{
    /// <summary>Helpers over the diagrams of a trace.</summary>
    internal static class TH
    {
        internal static bool UsesVariable(ITraceDiagram diagram, ITraceVariable variable)
        {
            return diagram.Variables.Any(v => v.RelatedVariableIdentification == variable.Identification);
        }
    }
}
