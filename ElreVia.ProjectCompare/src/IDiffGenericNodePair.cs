namespace PELTELOR.ElreVia.ProjectCompare
{
    /// <summary>A node of the left side and the node that stands opposite it (either null where it is missing).</summary>
    public interface IDiffGenericNodePair
    {
        IDiffGenericNode Left { get; }
        IDiffGenericNode Right { get; }
    }
}
