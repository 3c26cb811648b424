namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// An interface of the element base library (VisuElementContainer and the converted program hold one).
    /// No caller reads a member through it.
    /// </summary>
    public interface IClientSizeListener
    {
    }
}
