// Stand-in for the IDE platform: a VAR ... END_VAR block.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IVariableDeclarationListStatement : IStatement
    {
    }
}
