/*
 * Represents a placed module instance in the application composer. It names the module it
 * instantiates and carries per-instance parameters, IOs, slots, instance references and top-level
 * info. It links to a parent instance and a parent slot, and is_submodule reports whether the
 * instance is a submodule. Its list members use the instance-side interfaces, which add setters to
 * the module-level descriptions.
 */
using PELTELOR.ElreVia.Core.Components;
using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    /// <summary>
    /// EInterface Extended object for all IScriptObjects for  IScriptModuleInstanceObject
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IScriptModuleInstanceObject : IScriptApplicationComposerObjectMarker, IEquatable<IScriptModuleInstanceObject>
    {
         string name { get; }
         IExtendedObject<IScriptModule> module { get; }

         IList<IScriptModuleParameterInstance> parameters { get; }
         IList<IScriptModuleIoInstance> ios { get; }
         IList<IScriptModuleSlotInstance> slots { get; }
         IList<IScriptModuleInstRefInstance> inst_refs { get; }
         IScriptModuleToplevelInfoInstance toplevel_info { get; }

         IExtendedObject<IScriptObject> parent_instance { get; }
         IScriptModuleSlotInstance parent_slot { get; }
        bool is_submodule { get; }
    }
}
