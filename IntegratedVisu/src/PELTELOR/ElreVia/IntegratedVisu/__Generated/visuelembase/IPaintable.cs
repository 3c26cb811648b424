namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// A part that an element keeps to draw (VisuElement3.PartList, the meter's pointer views, ...), implemented by
    /// ElementLayer2 and VisualElement4. Its callers read no member through it.
    /// </summary>
    public interface IPaintable
    {
    }
}
