// Stand-in for the IDE platform: a dereference (p^) of a pointer or an instance.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IDeRefAccessExpression : IExpression
    {
        IExpression Base { get; }
    }
}
