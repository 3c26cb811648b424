namespace PELTELOR.ElreVia.ProjectCompare
{
    /// <summary>A compare node that holds one plain value.</summary>
    public interface IDiffGenericNodeWithSimpleValue : IDiffGenericNode
    {
        object Value { get; }
    }
}
