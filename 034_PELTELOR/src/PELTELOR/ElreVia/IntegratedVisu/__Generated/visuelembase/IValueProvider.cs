namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// An element that provides a value (the line, image and visual elements and VisuElement/VisuElement2 implement it; the program holds one); its callers call no member on it.
    /// </summary>
    public interface IValueProvider
    {
    }
}
