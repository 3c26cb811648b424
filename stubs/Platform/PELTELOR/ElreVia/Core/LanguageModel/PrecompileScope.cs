// Stand-in for the IDE platform: a scope of a precompile context.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class PrecompileScope : IPrecompileScope5
    {
        public PrecompileScope(IPreCompileContext context, ISignature signature)
        {
            Context = context;
            Signature = signature;
        }

        public IPreCompileContext Context { get; }

        public ISignature Signature { get; }
    }
}
