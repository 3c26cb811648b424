using PELTELOR.ElreVia.Core.Components;
using System;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    /// <summary>
    /// EInterface Extended object for all IScriptObjects for IScriptModuleParameter
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IScriptModuleParameter : IEquatable<IScriptModuleParameter>
    {
        string name { get; }
        string description { get; }
        string id { get; }
        /// <summary>
        /// Returns the value as a string, whatever the parameter type is.
        /// </summary>
        string get_value();
        string type { get; }
        string var_path { get; }
    }
}
