/*
 * A named diagram of a trace, with an appearance, a visible flag that starts true, and the list of
 * variables it shows. Diagram variables refer to trace variables only by their identification
 * GUID. CreateVar builds such a reference but does not add it to the list.
 */
using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.TraceObject
{
    /// <summary>A diagram of a trace.</summary>
    public class TraceDiagram : ITraceDiagram2
    {
        public TraceDiagram(string stName)
        {
            Name = stName;
        }

        public string Name { get; set; }

        public TraceDiagramAppearance Appearance { get; } = new TraceDiagramAppearance();

        public ITraceDiagramVariableCollection Variables { get; } = new VariableCollection();

        public bool Visible { get; set; } = true;

        private class VariableCollection : List<ITraceDiagramVariable>, ITraceDiagramVariableCollection
        {
            public ITraceDiagramVariable CreateVar(ITraceVariable variable)
            {
                return new DiagramVariable(variable.Identification);
            }
        }

        private class DiagramVariable : ITraceDiagramVariable
        {
            public DiagramVariable(Guid guid)
            {
                RelatedVariableIdentification = guid;
            }

            public Guid RelatedVariableIdentification { get; }
        }
    }
}
