/*
 * Describes a module IO by name, description, id, type and variable path. It flags whether the IO
 * is an input or an output, and get_display_mapping returns its mapping as text.
 */
using PELTELOR.ElreVia.Core.Components;
using System;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    /// <summary>
    /// EInterface Extended object for all IScriptObjects for  IScriptModuleIO
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IScriptModuleIo : IEquatable<IScriptModuleIo>
    {
         string name { get; }
         string description { get; }
         string id { get; }
        bool is_output { get; }
        bool is_input { get; }
         string get_display_mapping();
         string type { get; }
         string var_path { get; }
    }
}
