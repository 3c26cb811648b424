using PELTELOR.ElreVia.Core.Online;

namespace PELTELOR.ElreVia.TraceObject
{
    /// <summary>The record of a trace as the controller's trace manager runs it.</summary>
    public interface ITraceRecord6 : ITraceMgrPacket3
    {
        string TaskName { get; }
    }
}
