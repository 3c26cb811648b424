// Stand-in for the IDE platform: a conversion expression of the IEC compiler's language model.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IConversionExpression : IExpression
    {
        TypeClass From { get; }
        TypeClass To { get; }
        IExpression Exp { get; }
        bool Implicit { get; }
    }
}
