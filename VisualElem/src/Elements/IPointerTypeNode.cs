namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>A node of a pointer.</summary>
    public interface IPointerTypeNode : ITypeNode
    {
    }
}
