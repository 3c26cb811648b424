// Stand-in for the IDE platform: a later version of the expression interface.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IExpression6 : IExpression
    {
    }
}
