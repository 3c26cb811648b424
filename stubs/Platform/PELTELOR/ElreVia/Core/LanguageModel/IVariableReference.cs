// Stand-in for the IDE platform: a reference to a variable that a pragma operator tests.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IVariableReference : IExprement
    {
    }
}
