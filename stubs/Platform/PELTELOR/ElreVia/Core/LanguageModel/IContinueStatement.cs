// Stand-in for the IDE platform: CONTINUE.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IContinueStatement : IStatement
    {
    }
}
