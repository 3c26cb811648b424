namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>What a frame element shows.</summary>
    public interface IVisualFrameInfo
    {
        /// <summary>The names (or paths) of the visualisations that the frame can show.</summary>
        string[] ContainedVisualizations { get; }
    }
}
