namespace PELTELOR.ElreVia.ProjectCompare
{
    /// <summary>The snippet (side and element) that a provider makes difference nodes for.</summary>
    public interface IDiffGenericSnippetContext
    {
    }
}
