namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.elementcollections
{
    /// <summary>
    /// The base of IElementCollectionProvider. No caller reads a member of it.
    /// </summary>
    public interface Fvd
    {
    }
}
