namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>The settings of a visualisation manager.</summary>
    public interface IVisualManagerViewSettings
    {
        /// <summary>The name of the visualisation shown first.</summary>
        string StartVisu { get; set; }
    }
}
