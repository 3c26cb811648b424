// Stand-in for the IDE platform: an assignment inside a call's argument list.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IAssignmentExpression : IExpression
    {
        IExpression LValue { get; }
        IExpression RValue { get; }
    }
}
