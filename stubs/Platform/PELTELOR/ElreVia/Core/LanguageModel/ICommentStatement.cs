// Stand-in for the IDE platform: a comment among the statements.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ICommentStatement : IStatement
    {
        string Text { get; }
    }
}
