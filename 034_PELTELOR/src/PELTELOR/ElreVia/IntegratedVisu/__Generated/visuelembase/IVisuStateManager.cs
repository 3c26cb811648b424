namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// An element that manages its visual state (VisualElement implements it; the program holds one); its callers call no member on it.
    /// </summary>
    public interface IVisuStateManager
    {
    }
}
