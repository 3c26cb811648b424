using System;

namespace PELTELOR.ElreVia.ApplicationComposerAlarmGenerator
{
    /// <summary>The call types of AC_Alarming.ModuleCall (AC_Alarming.AlarmingCall.Own, .Parents, .All), by the bits of EModuleAlarmCallFlags.</summary>
    [Flags]
    public enum ModuleCallFlags : ulong
    {
        CallNone = 0,
        CallOwn = 1,
        CallParent = 2,
        CallAll = 4,
    }
}
