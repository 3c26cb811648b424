using PELTELOR.ElreVia.Core.Components;
using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    /// <summary>
    /// EInterface Extended object for all IScriptObjects for  IScriptModuleMetaData
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IScriptModuleToplevelInfo : IEquatable<IScriptModuleToplevelInfo>
    {
         string get_home();

         string gvl_name { get; }
         /// <summary>
         /// There is one standard task for each priority level: high, medium and low.
         /// </summary>
         IScriptModuleStdTaskInfo get_standard_task_high();
         IScriptModuleStdTaskInfo get_standard_task_medium();
         IScriptModuleStdTaskInfo get_standard_task_low(); 
         IList<IScriptModuleCustomTaskInfo> custom_tasks { get; }
         IList<string> pragmas { get; }
    }
}
