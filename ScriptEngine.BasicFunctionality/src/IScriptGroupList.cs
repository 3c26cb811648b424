/*
 * Lists the groups of a user management. Scripts can create a group by name, look one up by Guid
 * or by name, and reach the owner and everyone groups directly.
 */
using PELTELOR.ElreVia.Core.Components;
using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    [ReleasedInterfaceAttribute]
    public interface IScriptGroupList : IEnumerable<IScriptGroup>
    {
        IScriptUserManagement user_management  { get; }
        IExtendedObject<IScriptProject> project { get; }

        IScriptGroup create(string name);

        IScriptGroup this[Guid id] { get; }
        IScriptGroup this[String name] { get; }

        IScriptGroup owner_group { get; }
        IScriptGroup everyone_group { get; }
    }
}
