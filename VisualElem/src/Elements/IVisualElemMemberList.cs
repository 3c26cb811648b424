namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>The property values of an element.</summary>
    public interface IVisualElemMemberList : System.Collections.IEnumerable
    {
        int Count { get; }

        IVisualElemMember this[int nIndex] { get; }

        void Remove(IVisualElemMember member);
    }
}
