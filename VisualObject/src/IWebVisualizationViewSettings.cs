namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>The settings of a web visualisation (IWebVisualizationViewSettings2 adds to them).</summary>
    public interface IWebVisualizationViewSettings
    {
    }
}
