namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>The view settings that all visualisation clients share.</summary>
    public interface ICommonVisualizationClientViewSettings
    {
    }
}
