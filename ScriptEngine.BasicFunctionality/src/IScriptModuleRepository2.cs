using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    /// <summary>
    /// Extends IScriptModuleRepository by some file specific functions
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IScriptModuleRepository2 : IScriptModuleRepository
    {
        /// <summary>
        /// Turns the generator with the given Guid string on or off. The returned bool reports
        /// whether that succeeded.
        /// </summary>
        bool set_generator(string stGenGuid, bool bEnable);
        bool load_wildcard_setting(string stFileName);
    }
}
