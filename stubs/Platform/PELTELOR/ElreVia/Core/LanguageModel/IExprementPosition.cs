// Stand-in for the IDE platform: the position of a statement or expression in its object.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IExprementPosition
    {
        long Position { get; }
    }
}
