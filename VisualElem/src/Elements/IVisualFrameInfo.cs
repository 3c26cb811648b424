namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>What a frame shows.</summary>
    public interface IVisualFrameInfo
    {
        /// <summary>The names of the visualisations that the frame shows.</summary>
        string[] ContainedVisualizations { get; set; }
    }

    /// <summary>The visualisations that a frame element shows, kept in its ContainedVisu (separated by ';').</summary>
    internal class FrameInformation : IVisualFrameInfo
    {
        private readonly GenericVisualElem _frame;

        public FrameInformation(GenericVisualElem frame)
        {
            _frame = frame;
        }

        public string[] ContainedVisualizations
        {
            get { return (_frame.ContainedVisu ?? string.Empty).Split(new[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries); }
            set { _frame.ContainedVisu = value != null && value.Length > 0 ? string.Join(";", value) : null; }
        }
    }
}
