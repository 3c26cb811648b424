namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>A node that references a visualisation (a frame's content).</summary>
    public interface IVisualizationNode : ITypeNode
    {
        /// <summary>The name of the visualisation that the node refers to.</summary>
        string ReferencedVisualization { get; set; }
    }
}
