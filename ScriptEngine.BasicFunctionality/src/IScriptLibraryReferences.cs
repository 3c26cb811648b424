/*
 * Collects library references, counts them through __len__, and looks one up either by name or by
 * its long id.
 */
using PELTELOR.ElreVia.Core.Components;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    [ReleasedInterfaceAttribute]
    public interface IScriptLibraryReferences : IEnumerable<IScriptLibraryReference>
    {
        int __len__();

        IScriptLibraryReference this[string name] { get; }

        IScriptLibraryReference this[long id] { get; }
    }
}
