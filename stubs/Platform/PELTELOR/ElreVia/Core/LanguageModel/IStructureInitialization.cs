// Stand-in for the IDE platform: the initial value of a structured variable.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IStructureInitialization
    {
        IAssignmentExpression[] CompoInits { get; }
    }
}
