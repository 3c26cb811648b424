using System;

namespace PELTELOR.ElreVia.ApplicationComposerAlarmGenerator
{
    /// <summary>Which modules an alarm calls (ModuleCalls of a SetAlarm section): its own, its parents', all.</summary>
    [Flags]
    public enum EModuleAlarmCallFlags : ulong
    {
        NONE = 0,
        Never = NONE,
        THIS = 1,
        PARENTS = 2,
        Parents = PARENTS,
        ALL = 4,
    }
}
