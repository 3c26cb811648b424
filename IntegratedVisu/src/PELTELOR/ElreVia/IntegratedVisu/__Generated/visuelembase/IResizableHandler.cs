namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// An interface of the element base library (VisualContainer names it as a base; the converted program holds one).
    /// No caller reads a member through it.
    /// </summary>
    public interface IResizableHandler
    {
    }
}
