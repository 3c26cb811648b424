// Stand-in for the IDE platform: an empty statement.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IEmptyStatement : IStatement
    {
    }
}
