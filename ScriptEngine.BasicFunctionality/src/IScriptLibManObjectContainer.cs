/*
 * Extends project and application objects with a way to reach a library manager.
 * has_library_manager answers whether one exists, and get_library_manager returns it as an
 * extended script object.
 */
using PELTELOR.ElreVia.Core.Components;
using System;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    /// <summary>
    /// Descibes a script object which can contain library manager objects
    /// </summary>
    [ReleasedInterfaceAttribute, Extends("All IScriptProject instances.",
        "3.5.2.0", new Type[] { typeof(IScriptProject), typeof(IScriptObject) }),
     Extends("All IScriptObject instances representing an Application object.",
        "3.5.2.0", new Type[] { typeof(IScriptProject), typeof(IScriptObject) })]
    public interface IScriptLibManObjectContainer
    {
        bool has_library_manager { get; }
        IExtendedObject<IScriptObject> get_library_manager();
    }
}
