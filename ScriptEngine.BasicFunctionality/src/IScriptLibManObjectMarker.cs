using PELTELOR.ElreVia.Core.Components;
using System;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    /// <summary>
    /// Describes the ScriptManLibObjectMarker, extended object of script objects
    /// </summary>
    [ReleasedInterfaceAttribute, Extends("All script objects", "3.4.3.0", new Type[] { typeof(IScriptObject) })]
    public interface IScriptLibManObjectMarker
    {
        /// <summary>
        /// Gets the value indicating whether the object is a library manager object (with IScriptLibManObject interface).
        /// </summary>
        bool is_libman { get; }
    }
}
