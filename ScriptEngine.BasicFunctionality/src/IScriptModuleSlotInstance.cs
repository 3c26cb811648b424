using PELTELOR.ElreVia.Core.Components;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    /// <summary>
    /// EInterface Extended object for all IScriptObjects for  IScriptModuleSlotInstance
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IScriptModuleSlotInstance : IScriptModuleSlot
    {
         /// <summary>
         /// Lists the submodule instances and the referenced instances connected to this slot
         /// separately.
         /// </summary>
         IList<IExtendedObject<IScriptObject>> connected_sub_modules { get; }

         IList<IExtendedObject<IScriptObject>> connected_ref_modules { get; }
    }
}
