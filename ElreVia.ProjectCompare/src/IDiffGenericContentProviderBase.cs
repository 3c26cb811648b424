namespace PELTELOR.ElreVia.ProjectCompare
{
    /// <summary>Takes single differences of its nodes over into the left side.</summary>
    public interface IDiffGenericContentProviderBase
    {
        bool CanAcceptSingle(IDiffGenericNodePair selection);
        bool AcceptSingle(IDiffGenericNodePair selection);
    }
}
