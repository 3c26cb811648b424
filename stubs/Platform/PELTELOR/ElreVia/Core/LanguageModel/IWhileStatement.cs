// Stand-in for the IDE platform: a WHILE loop.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IWhileStatement : IStatement
    {
        IExpression Condition { get; }
        IStatement Controlled { get; }
    }
}
