using PELTELOR.ElreVia.Core.Components;
using System;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    /// <summary>
    /// EInterface Extended object for all IScriptObjects for  IScriptModuleCustomTaskInfo
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IScriptModuleCustomTaskInfo : IEquatable<IScriptModuleCustomTaskInfo>
    {
         /// <summary>
         /// A task with the given priority and interval that calls the named method.
         /// </summary>
         string method_name { get; }
         int priority { get; }
         int interval { get; }
         bool is_shared { get; }
         bool is_update_ios { get; }
    }
}
