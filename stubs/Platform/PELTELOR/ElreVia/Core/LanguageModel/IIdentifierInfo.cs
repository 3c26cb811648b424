// Stand-in for the IDE platform: what an identifier names: a variable of a signature, or a signature.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IIdentifierInfo
    {
        ISignature Signature { get; }

        /// <summary>Null when the identifier names the signature itself.</summary>
        IVariable Variable { get; }
    }
}
