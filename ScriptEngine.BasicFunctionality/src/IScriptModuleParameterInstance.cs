using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    /// <summary>
    /// EInterface Extended object for all IScriptObjects for IScriptModuleParameterInstance
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IScriptModuleParameterInstance : IScriptModuleParameter
    {
         /// <summary>
         /// Sets the value of this parameter on this instance only. The module definition is not
         /// changed.
         /// </summary>
         void set_value(string value);
    }
}
