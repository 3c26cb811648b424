namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.elementcollections
{
    /// <summary>
    /// The base of IElementCollectionProvider. It stood nowhere; no caller reads a member of it.
    /// </summary>
    public interface Fvd
    {
    }
}
