using System.Collections.Generic;
using PELTELOR.ElreVia.Composer;

namespace PELTELOR.ElreVia.ApplicationComposerAlarmGenerator
{
    /// <summary>Finds the alarms of the module instances and checks them.</summary>
    public interface ISetAlarmProvider
    {
        bool CheckSetAlarms(IGeneratorArgs args, IEnumerable<IModuleInstance> toplevel);

        IEnumerable<ISetAlarm> GetSetAlarms(IGeneratorArgs args, IEnumerable<IModuleInstance> toplevel);
    }
}
