// Stand-in for the IDE platform: the state of an application on its controller.
using System;

namespace PELTELOR.ElreVia.Core.Online
{
    [Flags]
    public enum OperatingState
    {
        none = 0,
        Idle = none,
        RUNNING = 1,
    }
}
