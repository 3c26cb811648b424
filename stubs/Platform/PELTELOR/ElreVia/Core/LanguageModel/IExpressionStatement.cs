// Stand-in for the IDE platform: a statement made of one expression, such as an assignment.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IExpressionStatement : IStatement
    {
        IExpression Expr { get; }
    }
}
