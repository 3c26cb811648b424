/*
 * Adds a factory Guid to the IScriptPermission contract.
 */
using PELTELOR.ElreVia.Core.Components;
using System;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    [ReleasedInterfaceAttribute]
    public interface IScriptFactoryPermission : IScriptPermission
    {
        Guid factory_guid { get; }
    }
}
