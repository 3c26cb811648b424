// Stand-in for the IDE platform: the precompiled declarations of an application: its signatures.
using System;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IPreCompileContext : IScope
    {
        Guid ApplicationGuid { get; }

        /// <summary>The signature that the object declares (its POU or list); null when it declares none.</summary>
        ISignature GetSignature(Guid objectGuid);

        ISignature[] AllSignatures { get; }
    }
}
