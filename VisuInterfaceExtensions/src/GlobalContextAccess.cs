namespace PELTELOR.ElreVia.VisuInterfaceExtensions.Trace
{
    /// <summary>The trace view of a generated visualisation's global context.</summary>
    public interface IVisuGlobalContextTraceAccess
    {
        /// <summary>The call types of the trace element's queries (ElementCall with parameters).</summary>
        short GetElementCallFindTimestampPositionValue();
        short GetElementCallGetVariableNameValue();
        short GetElementCallGetVariableValueValue();
    }
}

namespace PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable
{
    /// <summary>The alarm table views of a generated visualisation's global context.</summary>
    public interface IVisuGlobalContextAlarmTableAccess2 { }
    public interface IVisuGlobalContextAlarmTableAccess3 : IVisuGlobalContextAlarmTableAccess2 { }
}
