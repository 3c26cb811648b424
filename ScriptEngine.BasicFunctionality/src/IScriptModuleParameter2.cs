using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    /// <summary>
    /// EInterface Extended object for all IScriptObjects for IScriptModuleParameter
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IScriptModuleParameter2 : IScriptModuleParameter
    {
        /// <summary>
        /// Minimum and maximum are given as strings, in the same way as the parameter value.
        /// </summary>
        string minimum { get; }
        string maximum { get; }
    }
}
