// Stand-in for the IDE platform: the compiler's service of precompiled declarations.
using System;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILMPreCompileService
    {
        /// <summary>The signature of the function block that the signature extends; null when it extends none.</summary>
        ISignature2 GetBaseSignature(ISignature2 signature, Guid appGuid);
    }
}
