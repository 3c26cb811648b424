using System;
using System.Drawing;
using PELTELOR.ElreVia.TraceObject;

namespace PELTELOR.ElreVia.Trace
{
    /// <summary>A recorded variable of a trace as the editor shows it: its graph settings and its samples.</summary>
    public class TraceSignal
    {
        public TraceSignal(ITraceVariable variable)
        {
            Variable = variable;
        }

        public ITraceVariable Variable { get; }

        public Guid guid => Variable.Identification;

        public string VariableName => Variable.VariableName;

        public int nGraphColor = Color.Blue.ToArgb();

        public int nGraphType;

        public int nMinColor = Color.Red.ToArgb();

        public int nMaxColor = Color.Red.ToArgb();

        public float fMinWarningArea;

        public float fMaxWarningArea;

        public bool bActivateMinWarning;

        public bool bActivateMaxWarning;

        public TraceBuffer Buffer { get; } = new TraceBuffer();

        /// <summary>The values of an enumeration would be shown by name; the stand-in compiler has no enumerations, so nothing is to be found.</summary>
        public void DetermineEnumSignatureIfPossible(Guid gdApplication)
        {
        }

        public override string ToString() => VariableName;
    }
}
