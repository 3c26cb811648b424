namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>A node of an array whose size is set at run time.</summary>
    public interface IDynamicArrayNode : ITypeNode
    {
    }
}
