namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// An interface of the element base library (ElementLayer2 names it as a base; VisuElementContainer and the converted program hold one).
    /// No caller reads a member through it.
    /// </summary>
    public interface IHandleResolver
    {
    }
}
