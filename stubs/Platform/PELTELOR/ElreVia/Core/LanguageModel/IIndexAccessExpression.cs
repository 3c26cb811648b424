// Stand-in for the IDE platform: an access to an array element (a[i]).
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IIndexAccessExpression : IExpression
    {
    }
}
