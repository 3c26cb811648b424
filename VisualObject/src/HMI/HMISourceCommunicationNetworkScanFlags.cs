using System;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>Which controller found by a network scan an HMI client connects to; exactly one is set.</summary>
    [Flags]
    public enum HMISourceCommunicationNetworkScanFlags : uint
    {
        ConnectToFirstFound = 1,
        ConnectOnlyIfUnique = 2
    }
}
