namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>A node of a basic type, with its value.</summary>
    public interface IBasicTypeNode : ITypeNode
    {
        object Value { get; }
    }
}
