// Stand-in for the IDE platform: a call expression of the IEC compiler's language model.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ICallExpression : IExpression
    {
    }
}
