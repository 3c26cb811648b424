/*
 * Describes one library reference: its long id, whether it is a placeholder or managed, its name
 * and settable namespace, and whether it is a system library. It also gives its dependencies as
 * further references, its parameters, and four settable bool flags.
 */
using PELTELOR.ElreVia.Core.Components;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    [ReleasedInterfaceAttribute]
    public interface IScriptLibraryReference
    {
        long id { get; }
        bool is_placeholder { get; }
        bool is_managed { get; }
        string name { get; }
        string @namespace { get; set; }
        bool system_library { get; }
        IList<IScriptLibraryReference> get_dependencies();

        IScriptLibraryParameters parameters { get; }

        bool hide_when_referenced_as_depencency { get; set; }
        bool publish_symbols_in_container { get; set; }
        bool qualified_only { get; set; }
        bool optional { get; set; }
    }
}
