namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>What a frame shows.</summary>
    public interface IVisualFrameInfo
    {
        /// <summary>The names of the visualisations that the frame shows.</summary>
        string[] ContainedVisualizations { get; set; }
    }

    /// <summary>The visualisation that a frame element shows (none: an empty list); set, the frame shows the first.</summary>
    internal class FrameInformation : IVisualFrameInfo
    {
        private readonly GenericVisualElem _frame;

        public FrameInformation(GenericVisualElem frame)
        {
            _frame = frame;
        }

        public string[] ContainedVisualizations
        {
            get { return string.IsNullOrEmpty(_frame.ContainedVisu) ? new string[0] : new[] { _frame.ContainedVisu }; }
            set { _frame.ContainedVisu = value != null && value.Length > 0 ? value[0] : null; }
        }
    }
}
