// Stand-in for the IDE platform: the labels of one case of a CASE statement.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ICaseLabelStatement : IStatement
    {
        IExpression[] cases { get; }
    }
}
