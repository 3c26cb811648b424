/*
 * Indexes the module repository for scripts. It lists instances and modules either at top level
 * only or in full, finds a module by qualified name, lists the modules compatible with a slot, and
 * creates top-level, submodule or reference instances.
 */
using PELTELOR.ElreVia.Core.Components;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    /// <summary>
    /// EInterface represents back-index to the module repository
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IScriptModuleRepository
    {
         IList<IExtendedObject<IScriptObject>> get_toplevel_instances();

         IList<IExtendedObject<IScriptObject>> get_all_instances();

         IList<IExtendedObject<IScriptModule>> get_toplevel_modules();

         IList<IExtendedObject<IScriptModule>> get_all_modules();

         IExtendedObject<IScriptModule> find_module(string stQualifiedName);

         IList<IExtendedObject<IScriptModule>> get_compatible_modules(IScriptModuleSlot slot);
            
         IExtendedObject<IScriptObject> add_toplevel_instance(string stInstanceName, IExtendedObject<IScriptModule> scriptMd);

         /// <summary>
         /// Submodule and reference instances are placed into a given slot instance at an index. A
         /// top-level instance needs only a name and a module.
         /// </summary>
         IExtendedObject<IScriptObject> add_submodule_instance(string stInstanceName, IExtendedObject<IScriptModule> scriptMd,
                                                                                 IScriptModuleSlotInstance scriptSlot, int index);

         IExtendedObject<IScriptObject> add_reference_instance(IExtendedObject<IScriptObject> scriptObj, IScriptModuleSlotInstance scriptSlot, int index);
    }
}
