/*
 * Holds the alarms a module sets as a list of set-alarm entries, and can be compared for equality
 * with another instance.
 */
using PELTELOR.ElreVia.Core.Components;
using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    /// <summary>
    /// Info about alarm creation
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IScriptModuleAlarmGeneratorData : IEquatable<IScriptModuleAlarmGeneratorData>
    {
        IList<IScriptModuleSetAlarm> set_alarms { get; }
    }
}
