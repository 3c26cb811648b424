namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>A property value of an element, by the id of the property in the element type.</summary>
    public interface IVisualElemMember
    {
        long Id { get; }

        /// <summary>The value: a basic value, or an ITypeNode for a structured one.</summary>
        object Value { get; set; }
    }
}
