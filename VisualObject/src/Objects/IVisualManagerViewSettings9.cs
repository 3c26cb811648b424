namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>The visualisation manager's settings as VisualManagerViewSettings gives them.</summary>
    public interface IVisualManagerViewSettings9 : IVisualManagerViewSettings5
    {
    }
}
