// Stand-in for the IDE platform: what an identifier names, a variable of a signature.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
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
    }
}
