// Stand-in for the platform's debugger (the breakpoint manager, a system instance): the controller
// stand-in runs no debugger, so no breakpoint is set and an application never stands at one.
using System;
using PELTELOR.ElreVia.Breakpoints;
using PELTELOR.ElreVia.Core.Components;

namespace ElreVia.OnlineStandIn
{
    [TypeGuid("{6A0E4C27-93B5-4D1F-8E62-B7C94F05D318}")]
    [SystemInterface("PELTELOR.ElreVia.Breakpoints.IBPManager")]
    public class BreakpointManager : IBPManager
    {
        public IBP[] GetBreakpoints(Guid applicationGuid, int nProjectHandle, Guid objectGuid, string stInstancePath) => new IBP[0];

        public bool GetCurrentStatement(Guid applicationGuid, out int nProjectHandle, out Guid objectGuid, out long nPosition, out int nLength,
            out string stInstancePath, out string stPrgAssemblyKey, out int nCallStackLevel)
        {
            nProjectHandle = -1;
            objectGuid = Guid.Empty;
            nPosition = -1;
            nLength = 0;
            stInstancePath = null;
            stPrgAssemblyKey = null;
            nCallStackLevel = 0;
            return false;
        }

        public event BPEventHandler BreakpointSet { add { } remove { } }

        public event BPEventHandler BreakpointCleared { add { } remove { } }

        public event BPEventHandler BreakpointChanged { add { } remove { } }

        public event EventHandler CurrentStatementChanged { add { } remove { } }
    }
}
