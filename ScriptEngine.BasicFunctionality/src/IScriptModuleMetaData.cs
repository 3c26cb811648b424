using PELTELOR.ElreVia.Core.Components;
using System;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    /// <summary>
    /// EInterface Extended object for all IScriptObjects for  IScriptModuleMetaData
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IScriptModuleMetaData : IEquatable<IScriptModuleMetaData>
    {
         /// <summary>
         /// Descriptive data used when new instances of the module are created.
         /// </summary>
         string description { get; }

         string category { get; }

         string inst_prefix { get; }

         string default_inst_name { get; }
    }
}
