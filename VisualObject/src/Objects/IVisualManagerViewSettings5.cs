namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>The visualisation manager's settings with the visual style.</summary>
    public interface IVisualManagerViewSettings5 : IVisualManagerViewSettings
    {
        string VisualizationStyle { get; set; }
    }
}
