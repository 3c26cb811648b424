namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>The description tree of an element type: its top property nodes.</summary>
    public class TypeNodeTree : ITypeNodeTree
    {
        public TypeNodeTree(params ITypeNode[] typeNodes)
        {
            TypeNodes = typeNodes;
        }

        public ITypeNode[] TypeNodes { get; }

        public void Accept(ITypeNodeVisitor visitor)
        {
            foreach (ITypeNode node in TypeNodes)
                node.Accept(visitor);
        }
    }
}
