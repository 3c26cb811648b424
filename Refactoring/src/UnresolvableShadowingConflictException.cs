using System;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>A rename would make a name stand for something else at a cross reference.</summary>
    public class UnresolvableShadowingConflictException : Exception
    {
        public UnresolvableShadowingConflictException(string stMessage, ICrossReferenceNode unresolvableNode)
            : base(stMessage)
        {
            UnresolvableNode = unresolvableNode;
        }

        public ICrossReferenceNode UnresolvableNode { get; }
    }
}
