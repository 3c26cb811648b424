namespace PELTELOR.ElreVia.ProjectCompare
{
    /// <summary>
    /// A member of a list node. Its virtual index is its row in the compared lists of both sides,
    /// so that members of either side keep their order when the lists are merged.
    /// </summary>
    public interface IDiffGenericListMemberNode : IDiffGenericNode
    {
        int VirtualIndex { get; set; }
    }
}
