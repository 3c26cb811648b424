/*
 * Extends top-level info with setters for an instance. set_home takes the home string, and each
 * standard task level is assigned by a task name string, while the getters return task info
 * objects.
 */
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    /// <summary>
    /// EInterface Extended object for all IScriptObjects for  IScriptModuleToplevelInfo
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IScriptModuleToplevelInfoInstance : IScriptModuleToplevelInfo
    {
         void set_home(string stHome);

         void set_standard_task_high(string stTaskName);
         void set_standard_task_medium(string stTaskName);
         void set_standard_task_low(string stTaskName);
    }
}
