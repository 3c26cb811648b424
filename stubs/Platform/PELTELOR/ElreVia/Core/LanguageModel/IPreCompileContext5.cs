// Stand-in for the IDE platform: a later version of the precompile context, which opens scopes.
using System;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IPreCompileContext5 : IPreCompileContext4
    {
        /// <summary>A scope inside the signature (Guid.Empty: the application's global scope).</summary>
        IPrecompileScope5 CreatePrecompileScope(Guid signatureGuid);
    }
}
