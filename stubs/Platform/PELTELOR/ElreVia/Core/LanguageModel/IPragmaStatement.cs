// Stand-in for the IDE platform: a pragma among the statements.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IPragmaStatement : IStatement
    {
    }
}
