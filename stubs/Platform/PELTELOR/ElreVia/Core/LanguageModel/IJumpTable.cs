// Stand-in for the IDE platform: consecutive literal labels of a CASE statement that a jump table can serve.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IJumpTable
    {
        long Start { get; }
        long End { get; }
        int Count { get; }
        IExpression this[int i] { get; }
    }
}
