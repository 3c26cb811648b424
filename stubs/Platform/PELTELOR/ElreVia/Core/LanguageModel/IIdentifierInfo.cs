// Stand-in for the IDE platform: what an identifier names: a variable of a signature, or a signature.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IIdentifierInfo
    {
        ISignature Signature { get; }

        /// <summary>Null when the identifier names the signature itself.</summary>
        IVariable Variable { get; }

        /// <summary>The type of the variable; null when the identifier names no variable.</summary>
        IType Type { get; }

        /// <summary>The name of the variable, else of the signature.</summary>
        string Name { get; }

        /// <summary>The comment of the variable, else of the signature; null when none.</summary>
        string Comment { get; }

        IdentifierFlags Flags { get; }
    }
}
