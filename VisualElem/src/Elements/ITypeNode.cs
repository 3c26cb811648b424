using System.Collections;

namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>A node of an element's description tree (a property of the element type); its sub nodes are enumerated.</summary>
    public interface ITypeNode : IEnumerable
    {
        /// <summary>The path of the node from the root, e.g. "m_Columns.Column.[0].Width".</summary>
        string CompletePath { get; }

        string Name { get; }

        int ChildCount { get; }

        ITypeNode GetChild(int nIndex);

        /// <summary>The node's number in its element's description (unique there).</summary>
        short IdNumber { get; }

        /// <summary>The node above; null for a top node.</summary>
        ITypeNode Parent { get; }

        /// <summary>Whether the element's description gives the node the attribute.</summary>
        bool HasAttribute(string stName);

        /// <summary>The attributes with their values.</summary>
        ITypeNodeAttributes Attributes { get; }

        /// <summary>The id of the property, as the element's member values name it.</summary>
        long CRCIdNumber { get; }

        void Accept(ITypeNodeVisitor visitor);
    }
}
