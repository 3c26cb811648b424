// Stand-in for the IDE platform: the compiler's service of precompiled declarations.
using System;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILMPreCompileService
    {
        /// <summary>The signature of the function block that the signature extends; null when it extends none.</summary>
        ISignature2 GetBaseSignature(ISignature2 signature, Guid appGuid);

        /// <summary>The precompile set that holds the signature: its library's, else its application's.</summary>
        ILMPreCompileSet GetPrecompileSetOfSignature(ISignature signature);

        /// <summary>A scope of the set seen from the signature of that object (Guid.Empty: the set's globals).</summary>
        IPrecompileScope5 CreatePrecompileScope(ILMPreCompileSet set, Guid signatureGuid);

        ISignature GetSignatureForPrecompileID(int nSignatureId);
    }
}
