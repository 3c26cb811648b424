namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.elementcollections
{
    /// <summary>
    /// The list that IElementStack extends beside IElementNode. No caller reads a member of it.
    /// </summary>
    public interface IElementList
    {
    }
}
