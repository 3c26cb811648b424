// Stand-in for the IDE platform: a scope of a precompile context that finds signatures by name.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IPrecompileScope2
    {
        ISignature FindSignatureGlobal(string stName);

        ISignature FindSignatureGlobal(IExpression expression);
    }
}
