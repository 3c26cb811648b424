namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>Visits the nodes of a description tree by their kind (ITypeNode.Accept).</summary>
    public interface ITypeNodeVisitor
    {
        void visit(IStructuredTypeNode node);

        void visit(IArrayTypeNode node);

        void visit(IPointerTypeNode node);

        void visit(IBasicTypeNode node);

        void visit(IDynamicArrayNode node);

        void visit(IVisualizationNode node);
    }
}
