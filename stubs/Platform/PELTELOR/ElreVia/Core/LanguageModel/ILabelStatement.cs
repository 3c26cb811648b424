// Stand-in for the IDE platform: a label among the statements.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILabelStatement : IStatement
    {
        string Text { get; }
    }
}
