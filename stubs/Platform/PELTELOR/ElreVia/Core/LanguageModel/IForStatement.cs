// Stand-in for the IDE platform: a FOR loop: the start assignment, the test, the counting assignment and the body.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IForStatement : IStatement
    {
        IExpression CounterStart { get; }
        IExpression Condition { get; }
        IExpression UpperBound { get; }
        IExpression By { get; }
        IExpression Counter { get; }
        IStatement Controlled { get; }
    }
}
