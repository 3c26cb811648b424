// Stand-in for the IDE platform: a range label (1..5) of a case.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ICaseRangeExpression : IExpression
    {
        IExpression Low { get; }
        IExpression High { get; }
    }
}
