/*
 * A recorded variable of a trace, whose expression sits in a public field that VariableName reads
 * and writes. Each instance gets a fresh GUID, which diagram variables use to refer to it. It
 * starts enabled and visible, with colour 0 and both limit warnings off.
 */
using System;

namespace PELTELOR.ElreVia.TraceObject
{
    /// <summary>A recorded variable of a trace: its expression.</summary>
    public class TraceVariable : ITraceVariable3, ITraceVariable2
    {
        public TraceVariable(string stVariableName)
        {
            this.stVariableName = stVariableName;
        }

        public string stVariableName;

        public string VariableName
        {
            get { return stVariableName; }
            set { stVariableName = value; }
        }

        public Guid Identification { get; } = Guid.NewGuid();

        public bool Enabled { get; set; } = true;

        public int GraphColor { get; set; }

        public bool bVisible { get; set; } = true;

        public bool bActivateMaxWarning { get; set; }

        public bool bActivateMinWarning { get; set; }
    }
}
