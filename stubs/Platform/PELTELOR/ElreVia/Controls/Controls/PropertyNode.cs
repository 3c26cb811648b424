// Stand-in for the IDE platform: a property tree node (column 0 the name, column 1 the value).
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class PropertyNode : IPropertyNode
    {
        private readonly List<IPropertyNode> _children = new List<IPropertyNode>();

        public IPropertyItem PropertyItem { get; set; }

        public void AppendChild(IPropertyNode node)
        {
            _children.Add(node);
            if (node is PropertyNode child)
                child.Parent = this;
        }

        public int ChildCount => _children.Count;

        public ITreeTableNode GetChild(int nIndex) => _children[nIndex];

        public int GetIndex(ITreeTableNode node) => _children.IndexOf(node as IPropertyNode);

        public object GetValue(int nColumnIndex) => nColumnIndex == 0 ? PropertyItem?.Name : PropertyItem?.DataObject;

        public bool HasChildren => _children.Count > 0;

        public bool IsEditable(int nColumnIndex) => nColumnIndex == 1 && PropertyItem != null && PropertyItem.Access != PropertyAccess.Read;

        public ITreeTableNode Parent { get; private set; }

        public void SetValue(int nColumnIndex, object value)
        {
            if (nColumnIndex == 1 && PropertyItem != null)
                PropertyItem.DataObject = value;
        }

        public void SwapChildren(int nIndex1, int nIndex2)
        {
            IPropertyNode node = _children[nIndex1];
            _children[nIndex1] = _children[nIndex2];
            _children[nIndex2] = node;
        }
    }
}
