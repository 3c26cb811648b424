/*
 * Adds access to the underlying IManagedLib of a managed library reference.
 */
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    [ReleasedInterfaceAttribute]
    public interface IScriptManagedLibraryReference : IScriptLibraryReference
    {
        IManagedLib managed_library { get; }
    }
}
