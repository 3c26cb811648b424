/*
 * Enumerates library parameter names, counts them through __len__, and reads or writes each value
 * by name.
 */
using PELTELOR.ElreVia.Core.Components;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    [ReleasedInterfaceAttribute]
    public interface IScriptLibraryParameters : IEnumerable<string>
    {
        int __len__();

        string this[string name] { get; set; }
    }
}
