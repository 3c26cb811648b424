// Stand-in for the IDE platform: the sub-signatures (methods, actions) of a signature, found in the
// precompile context of its application.
using System;
using System.Linq;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public static class SignatureExtensions
    {
        public static ISignature GetSubSignature(this ISignature signature, string stName)
        {
            IPreCompileContext context;
            if (SystemInstances.LanguageModelMgr.FindSignature(signature.ObjectGuid, out context) == null)
                return null;
            return context.AllSignatures.FirstOrDefault(s => s.ParentObjectGuid == signature.ObjectGuid && string.Equals(s.OrgName, stName, StringComparison.OrdinalIgnoreCase));
        }
    }
}
