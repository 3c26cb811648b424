using System.Collections.Generic;
using PELTELOR.ElreVia.Composer;

namespace PELTELOR.ElreVia.ApplicationComposerAlarmGenerator
{
    /// <summary>The alarms that a module declaration's alarm section declares.</summary>
    public interface IAlarmExtensionDecl : IExtensionDecl
    {
        IList<ISetAlarm> SetAlarms { get; }
    }
}
