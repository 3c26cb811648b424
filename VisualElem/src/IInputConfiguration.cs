namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>The input configuration of an element: its complex inputs and its input events with their actions.</summary>
    public interface IInputConfiguration
    {
        IComplexInput[] ComplexInputs { get; }

        IInputEvent[] InputEvents { get; }

        /// <summary>Whether the element handles its input as its kind does by default.</summary>
        bool StandardInputhandling { get; }
    }
}
