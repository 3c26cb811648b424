namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// An element that provides a value (LineElement, VisualElement, VisuElement2 implement it; the program holds one); its callers call no member on it.
    /// </summary>
    public interface IValueProvider
    {
    }
}
