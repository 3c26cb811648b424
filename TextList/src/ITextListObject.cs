using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.TextList
{
    public interface ITextListObject : IObject
    {
        int Count { get; }

        ITextListRow this[int nIndex] { get; }
    }
}
