// Stand-in for the IDE platform: what an identifier names, a variable of a signature.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    /// <summary>
    /// Name, Comment and Flags use the variable first, then the signature.
    /// </summary>
    public class IdentifierInfo : IIdentifierInfo
    {
        public IdentifierInfo(ISignature signature, IVariable variable)
        {
            Signature = signature;
            Variable = variable;
        }

        public ISignature Signature { get; }

        public IVariable Variable { get; }

        public IType Type => Variable?.Type;

        public string Name => Variable != null ? Variable.Name : Signature?.Name;

        public string Comment => Variable != null ? Variable.Comment : (Signature as ISignature3)?.Comment;

        public IdentifierFlags Flags => Variable != null ? IdentifierFlags.IsVariable : Signature != null ? IdentifierFlags.IsSignature : IdentifierFlags.None;
    }
}
