/*
 * Describes a module's instance reference by id, description, type, variable path and array-size
 * variable path. It also gives minimum and maximum connection counts, single or multi flags, and
 * an interface-type flag, and returns the names of connected instances. The instance-side
 * interface adds set_connected_instances, which takes that list as strings.
 */
using PELTELOR.ElreVia.Core.Components;
using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    /// <summary>
    /// EInterface Extended object for all IScriptObjects for  IScriptModuleInstRef
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IScriptModuleInstRef : IEquatable<IScriptModuleInstRef>
    {
         string description { get; }
         string id { get; }
        bool is_single { get; }
        bool is_multi { get; }
         int max_connections { get; }
         int min_connections { get; }
         string type { get; }
        bool is_interface_type { get; }
         string var_path { get; }
         string array_size_var_path { get; }

        IList<string> get_connected_instances();
    }

    [ReleasedInterfaceAttribute]
    public interface IScriptModuleInstRefInstance : IScriptModuleInstRef
    {
        void set_connected_instances(IList<string> listInstances);
    }
}
