/*
 * Describes a standard task of a module by name and description, with flags for updating IOs,
 * creating the task if missing, and being read-only.
 */
using PELTELOR.ElreVia.Core.Components;
using System;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    /// <summary>
    /// EInterface Extended object for all IScriptObjects for  IScriptModuleStdTaskInfo
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IScriptModuleStdTaskInfo : IEquatable<IScriptModuleStdTaskInfo>
    {
         string name { get; }
         string description { get; }
         bool is_update_ios { get; }
         bool is_create_if_missing { get; }
         bool is_readonly { get; }
    }
}
