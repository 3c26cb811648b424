namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>An input event of an element (a click, a key) with the actions that it runs.</summary>
    public interface IInputEvent
    {
        IInputAction[] Actions { get; }

        /// <summary>The method of the inputs block that the event calls.</summary>
        string MethodName { get; }
    }
}
