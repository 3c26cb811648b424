// Stand-in for the IDE platform: EXIT.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IExitStatement : IStatement
    {
    }
}
