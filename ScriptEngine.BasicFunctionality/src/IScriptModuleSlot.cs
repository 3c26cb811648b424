using PELTELOR.ElreVia.Core.Components;
using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    /// <summary>
    /// EInterface Extended object for all IScriptObjects for  IScriptModuleSlot
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IScriptModuleSlot : IEquatable<IScriptModuleSlot>
    {
         /// <summary>
         /// A slot that either holds submodules or references other instances, as shown by the two
         /// is_ flags.
         /// </summary>
         string role { get; }

         string id { get; }

         bool is_submodule_slot { get; }

         bool is_reference_slot { get; }

         bool is_single { get; }

         bool is_multi { get; }

         int max_connections { get; }

         int min_connections { get; }

         string default_inst_name { get; }

         string type { get; }

         string var_path { get; }

         string var_array_size_path { get; }

         string inst_prefix { get; }

         IList<string> pragmas { get; }
    }
}
