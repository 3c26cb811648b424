// Stand-in for the IDE platform: the index of an array access: its expression and the size of an element.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IIndexInfo
    {
        IExpression IndexExpression { get; }
        int BaseSize { get; }
    }
}
