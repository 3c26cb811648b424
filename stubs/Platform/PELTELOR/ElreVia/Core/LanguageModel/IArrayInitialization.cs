// Stand-in for the IDE platform: the initial values of an array, in brackets.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IArrayInitialization : IExpression
    {
        IExpression[] InitValues { get; }
    }
}
