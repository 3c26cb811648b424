// Stand-in for the IDE platform: a scope of a precompile context.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class PrecompileScope : IPrecompileScope5, IPrecompileScope2
    {
        public PrecompileScope(IPreCompileContext context, ISignature signature)
        {
            Context = context;
            Signature = signature;
        }

        public IPreCompileContext Context { get; }

        public ISignature Signature { get; }

        public ISignature FindSignatureGlobal(IExpression expression) => FindSignatureGlobal(expression.ToString());

        public ISignature FindSignatureGlobal(string stName) => System.Array.Find(Context.AllSignatures, s => string.Equals(s.OrgName, stName, System.StringComparison.OrdinalIgnoreCase));
    }
}
