// Stand-in for the IDE platform: a direct address (%IW2) in an expression.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IAddressExpression : IExpression
    {
    }
}
