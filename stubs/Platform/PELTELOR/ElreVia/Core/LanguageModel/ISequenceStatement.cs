// Stand-in for the IDE platform: a list of statements.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ISequenceStatement : IStatement
    {
        void AddStatement(IStatement statement);
        IStatement[] Statements { get; }
    }
}
