// Stand-in for the IDE platform: a REPEAT loop.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IRepeatStatement : IStatement
    {
        IExpression Condition { get; }
        IStatement Controlled { get; }
    }
}
