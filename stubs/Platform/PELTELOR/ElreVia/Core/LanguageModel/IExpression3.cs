// Stand-in for the IDE platform: an expression of the language model (version 3).
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IExpression3
    {
        IVariable GetVariable(IScope scope);
    }
}
