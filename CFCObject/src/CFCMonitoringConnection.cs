using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Online;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>The value that a connection carries in online mode: read from a variable or fixed.</summary>
    [TypeGuid("{1E4091D3-6357-4FBA-8FCC-88A04E43B957}")]
    public class CFCMonitoringConnection : ICFCMonitoringConnection
    {
        public long ConnectionId { get; set; }

        public IOnlineVarRef OnlineVarRef { get; set; }

        public TypeClass TypeClass { get; set; }

        /// <summary>The value shown when no variable is monitored (a constant or a flow value).</summary>
        public object Value { get; set; }
    }
}
