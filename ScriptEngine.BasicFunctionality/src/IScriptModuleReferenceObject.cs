using PELTELOR.ElreVia.Core.Components;
using System;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    /// <summary>
    /// EInterface Extended object for all IScriptObjects for  IScriptModuleReferenceObject
    /// </summary>
    [ReleasedInterfaceAttribute]
    public interface IScriptModuleReferenceObject : IScriptApplicationComposerObjectMarker, IEquatable<IScriptModuleReferenceObject>
    {
         /// <summary>
         /// A reference object that points to another instance. target_path is that target's path
         /// in text form.
         /// </summary>
         IExtendedObject<IScriptObject> target { get; }
         string target_path { get; }
    }
}
