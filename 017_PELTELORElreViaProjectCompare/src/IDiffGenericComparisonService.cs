namespace PELTELOR.ElreVia.ProjectCompare
{
    /// <summary>Compares two objects node by node.</summary>
    public interface IDiffGenericComparisonService
    {
    }
}
