namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>An element with its member values (the properties set on it).</summary>
    public interface IVisualElem5 : IVisualElem
    {
        IVisualElemMemberList MemberList { get; }

        /// <summary>The elements that this element groups; null when it is no group.</summary>
        IVisualElem[] NestedElements { get; }
    }
}
