// Stand-in for the IDE platform: the cross-reference database.
using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ICrossReferenceService
    {
        ISourcePosition CreateSourcePosition(int nProjectHandle, Guid objectGuid, long nPosition, string stText, short nLength);

        IAccessInfo CreateAccessInfo(ISourcePosition position, AccessFlag access, Guid parentObjectGuid, Guid objectGuid);

        /// <summary>
        /// The uses of the variable of the signature (of the signature itself when the variable is null)
        /// in the application's objects, with those that the additional providers give; declarations first.
        /// </summary>
        IList<ICrossReferenceNode> FindReferences(IPreCompileContext context, ISignature signature, IVariable variable);

        /// <summary>The signatures that the signature's implementation calls (directly).</summary>
        IList<ISignature> FindCalledSignatures(IPreCompileContext context, ISignature signature);
    }
}
