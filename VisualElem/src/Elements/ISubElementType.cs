namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>The kind of sub-element that an element is made as (null for a whole element).</summary>
    public interface ISubElementType
    {
    }
}
