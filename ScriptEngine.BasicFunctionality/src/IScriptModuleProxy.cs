using PELTELOR.ElreVia.Core.Components;
using System;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    /// <summary>
    /// EInterface Extended object for all IScriptObjects for  IScriptModuleProxy
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IScriptModuleProxy : IEquatable<IScriptModuleProxy>
    {
         /// <summary>
         /// A proxy, identified by id, for the IEC declaration it refers to.
         /// </summary>
         string id { get; }
        IScriptModuleIECDecl iec_declaration { get; }
    }
}
