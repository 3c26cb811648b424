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

        /// <summary>The signatures below the object's (its methods, actions, property accessors).</summary>
        ISignature[] GetSubSignatures(Guid objectGuid);

        /// <summary>The signatures of the global variable lists.</summary>
        ISignature[] GVLSignatures { get; }

        /// <summary>What an expression names in the scope of the object's signature; empty when nothing.</summary>
        IIdentifierInfo[] GetIdentifierInfo(Guid objectGuid, string stExpression);

        /// <summary>The identifiers of the text that nothing declares, seen from the POU (and its action); each once, in order.</summary>
        IDeclarationInfo[] ParseForUnknownIdentifiers(string stContent, string stPOU, string stAction);

        /// <summary>The subelements of the type (the values of an enumeration); bFailed when the type is not declared.</summary>
        IIdentifierInfo[] FindSubelements(Guid signatureGuid, string stType, FindSubelementsFlags flags, out bool bFailed);

        string LibraryPath { get; }

        /// <summary>The namespace of the context's declarations; empty for an application's.</summary>
        string Namespace { get; }
    }
}
