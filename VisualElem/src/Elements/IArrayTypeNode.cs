namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>A node of an array; its elements are its sub nodes.</summary>
    public interface IArrayTypeNode : ITypeNode
    {
    }
}
