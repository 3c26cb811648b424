using System;

namespace PELTELOR.ElreVia.TraceObject
{
    /// <summary>A recorded variable of a trace: its expression, its identification, whether it is recorded.</summary>
    public interface ITraceVariable
    {
        string VariableName { get; set; }

        Guid Identification { get; }

        bool Enabled { get; set; }
    }
}
