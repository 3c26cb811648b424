namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>What a frame shows.</summary>
    public interface IFrameInformation
    {
        /// <summary>The names of the visualisations that the frame shows.</summary>
        string[] ContainedVisualizations { get; }
    }

    /// <summary>The visualisation that a frame element shows (none: an empty list).</summary>
    public class FrameInformation : IFrameInformation
    {
        public FrameInformation(string stContainedVisu)
        {
            ContainedVisualizations = string.IsNullOrEmpty(stContainedVisu) ? new string[0] : new[] { stContainedVisu };
        }

        public string[] ContainedVisualizations { get; }
    }
}
