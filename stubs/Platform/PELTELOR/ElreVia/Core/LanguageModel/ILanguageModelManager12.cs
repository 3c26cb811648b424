// Stand-in for the IDE platform: a language model manager that makes flow control references.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILanguageModelManager12 : ILanguageModelManager
    {
        IVarRef GetFlowVarReference(string stExpression, string stInstancePath, long lPosition);
    }
}
