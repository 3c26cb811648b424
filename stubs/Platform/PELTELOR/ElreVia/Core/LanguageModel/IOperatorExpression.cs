// Stand-in for the IDE platform: an operator expression of the IEC compiler's language model.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IOperatorExpression : IExpression
    {
        Operator Code { get; }
        IExpression[] Operands { get; }
    }
}
