namespace PELTELOR.ElreVia.ProjectCompare
{
    /// <summary>The generic compare view of two objects: the node trees of a content provider, paired.</summary>
    public interface IDiffGenericViewer
    {
        void Initialize(IDiffGenericContentProvider provider, string stLeftLabel, string stRightLabel);

        /// <summary>The pair that holds the parent of a node of either side; null for a root.</summary>
        IDiffGenericNodePair GetParentNode(IDiffGenericNode node);
    }
}
