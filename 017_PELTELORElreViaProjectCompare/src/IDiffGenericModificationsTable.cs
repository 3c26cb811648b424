namespace PELTELOR.ElreVia.ProjectCompare
{
    /// <summary>The table of the modifications found by a generic compare.</summary>
    public interface IDiffGenericModificationsTable
    {
    }
}
