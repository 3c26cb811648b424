// Stand-in for the IDE platform: helpers about the visibility of declarations.
using System.Linq;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public static class VisibilityUtil
    {
        /// <summary>The project that declares the signature; null when none is open.</summary>
        public static IProject GetProject(ISignature signature)
        {
            int? nHandle = (signature as Signature)?.Position?.ProjectHandle;
            return SystemInstances.Engine.Projects.Projects.FirstOrDefault(p => p.Handle == nHandle);
        }
    }
}
