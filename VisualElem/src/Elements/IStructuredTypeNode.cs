namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>A node of a structured type; its members are its sub nodes.</summary>
    public interface IStructuredTypeNode : ITypeNode
    {
    }
}
