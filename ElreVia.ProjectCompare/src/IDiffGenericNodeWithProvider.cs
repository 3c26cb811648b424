namespace PELTELOR.ElreVia.ProjectCompare
{
    /// <summary>A compare node that knows the content provider that made it.</summary>
    public interface IDiffGenericNodeWithProvider
    {
        IDiffGenericContentProviderBase Provider { get; }
    }
}
