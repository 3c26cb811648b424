// Stand-in for the IDE platform: an IF statement.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IIfStatement : IStatement
    {
    }
}
