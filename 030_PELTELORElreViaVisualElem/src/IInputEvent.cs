namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>An input event of an element (a click, a key) with the actions that it runs.</summary>
    public interface IInputEvent
    {
        IInputAction[] Actions { get; }
    }
}
