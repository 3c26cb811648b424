namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>The description tree of an element: the properties of its type.</summary>
    public interface ITypeNodeTree
    {
        ITypeNode[] TypeNodes { get; }

        /// <summary>Lets the visitor visit each top node.</summary>
        void Accept(ITypeNodeVisitor visitor);
    }
}
