// Stand-in for the IDE platform: the declaration of one variable.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IVariableDeclarationStatement : IStatement
    {
    }
}
