namespace PELTELOR.ElreVia.ProjectCompare
{
    /// <summary>A compare node that stands opposite its counterpart even where their values differ.</summary>
    public interface IDiffGenericNodeOpposeDespiteChanges : IDiffGenericNode
    {
    }
}
