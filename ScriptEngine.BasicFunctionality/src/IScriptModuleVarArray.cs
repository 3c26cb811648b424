using PELTELOR.ElreVia.Core.Components;
using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    /// <summary>
    /// EInterface Extended object for all IScriptObjects for  IScriptModuleVarArray
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IScriptModuleVarArray : IEquatable<IScriptModuleVarArray>
    {
         /// <summary>
         /// A module variable array whose size is read from the variable at array_size_var_path.
         /// </summary>
         string id { get; }
         string type { get; }
         string var_path { get; }
         string array_size_var_path { get; }
         string instance_name { get; }
         IList<string> pragmas { get; }
    }
}
