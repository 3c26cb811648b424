/*
 * Extends a module IO with setters that choose the instance's mapping: void, missing, a direct
 * link to another IO instance, an IO channel name, or an expression string.
 */
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    /// <summary>
    /// EInterface Extended object for all IScriptObjects for  IScriptModuleIOInstance
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IScriptModuleIoInstance : IScriptModuleIo
    {
         void set_void_mapping();
         void set_missing_mapping();
         void set_direct_mapping(IScriptModuleIoInstance other);
         void set_io_channel_mapping(string channel);
         void set_expression_mapping(string expression);
    }
}
