namespace PELTELOR.ElreVia.ProjectCompare
{
    /// <summary>The generic compare view of two objects.</summary>
    public interface IDiffGenericViewer
    {
    }
}
