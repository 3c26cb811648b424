using PELTELOR.ElreVia.Core.Online;

namespace PELTELOR.ElreVia.Trace
{
    /// <summary>The state of a trace's packet on the controller.</summary>
    public class TraceStatus
    {
        public TriggerState tsTriggerState = TriggerState.CAN_NOT_CONNECT;
    }
}
