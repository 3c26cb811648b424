using System;
using System.Collections;

namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>
    /// A member of an element (a property set in the visual editor: its path below the element
    /// and its value) as a basic node of the element's description tree.
    /// </summary>
    public class ElementMemberTypeNode : IBasicTypeNode
    {
        public ElementMemberTypeNode(string stPath, object value, short sIdNumber)
        {
            CompletePath = stPath;
            Value = value;
            IdNumber = sIdNumber;
        }

        public short IdNumber { get; }

        public ITypeNode Parent => null;

        public string CompletePath { get; }

        public object Value { get; }

        public string Name => CompletePath.Substring(CompletePath.LastIndexOf('.') + 1);

        public long CRCIdNumber => CompletePath.ToUpperInvariant().GetHashCode();

        public int ChildCount => 0;

        public ITypeNode GetChild(int nIndex)
        {
            throw new ArgumentOutOfRangeException("nIndex");
        }

        public bool HasAttribute(string stName)
        {
            return false;
        }

        /// <summary>A member set on an element has no description, so no attributes.</summary>
        public ITypeNodeAttributes Attributes => TypeNodeAttributes.Empty;

        public void Accept(ITypeNodeVisitor visitor)
        {
            visitor.visit(this);
        }

        public IEnumerator GetEnumerator()
        {
            return new ITypeNode[0].GetEnumerator();
        }
    }
}
