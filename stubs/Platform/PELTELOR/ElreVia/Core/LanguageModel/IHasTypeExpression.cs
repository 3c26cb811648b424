// Stand-in for the IDE platform: a construct of the language model that expression visitors (IExprVisitor) meet.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IHasTypeExpression : IExpression
    {
    }
}
