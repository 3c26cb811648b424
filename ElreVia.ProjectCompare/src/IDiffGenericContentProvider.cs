namespace PELTELOR.ElreVia.ProjectCompare
{
    /// <summary>Gives the generic compare view the node trees of both sides and writes the accepted differences.</summary>
    public interface IDiffGenericContentProvider : IDiffGenericContentProviderBase
    {
        IDiffGenericViewer ParentViewer { get; set; }
        IDiffGenericNode GetLeftTree();
        IDiffGenericNode GetRightTree();
        /// <summary>Ends the comparison; with commit, the accepted differences are written to the left object.</summary>
        void Finish(bool commit);
        bool IsDirty();
    }
}
