using System;
using System.Drawing;

namespace PELTELOR.ElreVia.Breakpoints
{
    /// <summary>The breakpoints of the online applications and where they stand (a system instance of the debugger).</summary>
    public interface IBPManager
    {
        /// <summary>The breakpoints in the object for the instance path of the application.</summary>
        IBP[] GetBreakpoints(Guid applicationGuid, int nProjectHandle, Guid objectGuid, string stInstancePath);

        /// <summary>Where the application stands: false when it does not stand at a breakpoint.</summary>
        bool GetCurrentStatement(Guid applicationGuid, out int nProjectHandle, out Guid objectGuid, out long nPosition, out int nLength,
            out string stInstancePath, out string stPrgAssemblyKey, out int nCallStackLevel);

        event BPEventHandler BreakpointSet;

        event BPEventHandler BreakpointCleared;

        event BPEventHandler BreakpointChanged;

        event EventHandler CurrentStatementChanged;
    }
}
