namespace PELTELOR.ElreVia.ProjectCompare
{
    /// <summary>A compare node that the compare view shows only where it differs from its counterpart.</summary>
    public interface IDiffGenericNodeShowOnlyIfDifferent : IDiffGenericNode
    {
    }
}
