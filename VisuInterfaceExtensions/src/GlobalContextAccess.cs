namespace PELTELOR.ElreVia.VisuInterfaceExtensions.Trace
{
    /// <summary>The trace view of a generated visualisation's global context.</summary>
    public interface IVisuGlobalContextTraceAccess { }
}

namespace PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable
{
    /// <summary>The alarm table views of a generated visualisation's global context.</summary>
    public interface IVisuGlobalContextAlarmTableAccess2 { }
    public interface IVisuGlobalContextAlarmTableAccess3 : IVisuGlobalContextAlarmTableAccess2 { }
}
