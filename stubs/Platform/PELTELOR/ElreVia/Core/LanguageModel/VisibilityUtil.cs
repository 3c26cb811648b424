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

        /// <summary>Whether the signature is hidden in those views: {attribute 'hide'} hides it in all.</summary>
        public static bool IsHiddenSignature(ISignature signature, GUIHidingFlags flags) => flags != GUIHidingFlags.None && signature.HasAttribute("hide");

        /// <summary>Whether the variable is hidden in those views: {attribute 'hide'} on it or on its signature.</summary>
        public static bool IsHiddenVariable(ISignature signature, IVariable variable, GUIHidingFlags flags) => IsHiddenSignature(signature, flags) || (flags != GUIHidingFlags.None && variable.HasAttribute("hide"));
    }
}
