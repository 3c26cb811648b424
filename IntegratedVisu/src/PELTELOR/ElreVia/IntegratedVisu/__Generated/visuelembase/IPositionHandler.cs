namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// An interface of the positioned elements (LineElement, ImageElement, RectangleElement, ... name it as a base; the
    /// converted program holds one). No caller reads a member through it.
    /// </summary>
    public interface IPositionHandler
    {
    }
}
