namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>A node that references a visualisation (a frame's content).</summary>
    public interface IVisualizationNode : ITypeNode
    {
    }
}
