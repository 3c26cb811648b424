/*
 * Extends the library manager contract with a references collection and with overloads that take
 * an IManagedLib instead of a library name string.
 */
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    [ReleasedInterfaceAttribute]
    public interface IScriptLibManObject2 : IScriptLibManObject
    {
        IScriptLibraryReferences references { get; }

        void add_library(IManagedLib library);
        void add_placeholder(string name, IManagedLib default_resolution);
    }
}
