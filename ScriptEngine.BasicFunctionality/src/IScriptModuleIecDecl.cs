/*
 * Describes a module's IEC declaration by its name and a set of kind flags: function block,
 * interface, struct, method, union, or other.
 */
using PELTELOR.ElreVia.Core.Components;
using System;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    /// <summary>
    /// EInterface Extended object for all IScriptObjects for  IScriptModuleIECDecl
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IScriptModuleIECDecl : IEquatable<IScriptModuleIECDecl>
    {
         string name { get; }

         bool is_fb { get; }
         bool is_interface { get; }
         bool is_struct { get; }
         bool is_method { get; }
         bool is_union { get; }
         bool is_other { get; }
    }
}
