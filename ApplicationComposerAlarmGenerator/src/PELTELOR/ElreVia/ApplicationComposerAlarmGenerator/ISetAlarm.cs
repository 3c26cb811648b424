using System;
using PELTELOR.ElreVia.Composer;

namespace PELTELOR.ElreVia.ApplicationComposerAlarmGenerator
{
    /// <summary>An alarm that a module declares (a SetAlarm section), and where the generation put it.</summary>
    public interface ISetAlarm
    {
        /// <summary>The name of the section's target; in the generation the alarm's number in its application.</summary>
        string AlarmID { get; set; }

        string Class { get; }

        /// <summary>The project of the module declaration (where templates and text lists are looked for).</summary>
        int ModuleProjectHandle { get; }

        ITextRef Message { get; }

        string LatchVar1 { get; set; }

        string LatchVar2 { get; set; }

        string Deactivation { get; set; }

        string PendingTime { get; }

        string HigherPrioAlarmID { get; set; }

        Guid AppGuid { get; set; }

        Guid ModuleInstanceGuid { get; set; }

        EModuleAlarmCallFlags ModuleCallFlags { get; }
    }
}
