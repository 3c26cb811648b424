namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// An interface of the element base library (VisualElement, VisualElement2 and VisuElement2 name it as a base; the converted program holds one).
    /// No caller reads a member through it.
    /// </summary>
    public interface IVisuStateManager
    {
    }
}
