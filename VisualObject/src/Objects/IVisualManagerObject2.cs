namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>The visualisation manager whose display variants the visualisation information service tells.</summary>
    public interface IVisualManagerObject2 : IVisualManagerObject
    {
    }
}
