namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>An action that an input event runs.</summary>
    public interface IInputAction
    {
    }
}
