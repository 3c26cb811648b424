// Stand-in for the IDE platform: THIS, for which the compiler hands another expression.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IThisExpression : IExpression
    {
    }
}
