/*
 * Lists the settings of one alarm a module sets, mostly as strings: ids, call flags, message and
 * class, two latch variables, deactivation, pending time and a higher-priority alarm id. The
 * condition is built from an expression, a comparer and two limit expressions, with bool inclusion
 * and inside-range flags and a double hysteresis.
 */
using PELTELOR.ElreVia.Core.Components;
using System;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    /// <summary>
    /// EInterface Extended object for all IScriptObjects for IScriptModuleSetAlarm
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IScriptModuleSetAlarm : IEquatable<IScriptModuleSetAlarm>
    {
         string alarm_id { get; }
         string module_call_flags { get; }
         string message { get; }
         string alarm_class { get; }
         string latch_var_1 { get; }
         string latch_var_2 { get; }
         string deactivation { get; }
         string pending_time { get; }
         string higher_prio_alarm_id { get; }
         string expression { get; }
         string comparer { get; }
         string limit_expression_1 { get; }
         string limit_expression_2 { get; }
         bool include_limit_1 { get; }
         bool include_limit_2 { get; }
         bool inside_range { get; }
         double hysteresis { get; }
    }
}
