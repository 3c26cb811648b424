// Stand-in for the IDE platform: an expression of the IEC compiler's language model.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IExpression : IExprement
    {
        IType Type { get; }
    }
}
