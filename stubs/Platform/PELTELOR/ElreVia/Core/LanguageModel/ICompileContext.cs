// Stand-in for the IDE platform: what a compile of an application made: its compiled POUs, its
// declarations, and the places of the instances of a function block.
using System;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ICompileContext
    {
        Guid ApplicationGuid { get; }

        /// <summary>The compiled POU of the object; null when the application holds none of it.</summary>
        ICompiledPOU GetCompiledPOU(Guid objectGuid);

        ISignature[] AllSignatures { get; }

        /// <summary>The scope of the application's global names; null: the stand-in's compile keeps no scopes.</summary>
        IScope CreateGlobalIScope();

        /// <summary>The paths of the instances of the signature, with the variable and the signature each stands in.</summary>
        string[] InstancePaths(ISignature signature, ref IVariable[] variables, ref ISignature[] owners);
    }
}
