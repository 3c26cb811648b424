// Stand-in for the IDE platform: the source position that a statement of a language model stands for.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class ExprementPosition : IExprementPosition
    {
        public ExprementPosition(long lPosition)
        {
            Position = lPosition;
        }

        public long Position { get; }
    }
}
