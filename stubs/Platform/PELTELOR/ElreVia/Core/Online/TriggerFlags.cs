// Stand-in for the IDE platform: the trigger flags of a trace packet.
using System;

namespace PELTELOR.ElreVia.Core.Online
{
    [Flags]
    public enum TriggerFlags : uint
    {
        None = 0,
        Trigger = 1,
        Condition = 2,
    }
}
