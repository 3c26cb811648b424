/*
 * A tree-table node that groups child nodes under one label, shown read-only in column 0. Children
 * are appended with AddChild and read by index, while a separate counter tracks how many there
 * are. Parent is always null, GetIndex always returns -1, and SetValue and SwapChildren do
 * nothing, so the node cannot be edited or reordered.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceEditorSercos3;
using PELTELOR.ElreVia;
using System.Design;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.DeviceEditorSercos3
{
    class UsrPrmGroupNode : ITreeTableNode
    {
        /// <summary>
        /// Only AddChild raises this, together with adding to _children; changing the list any
        /// other way would put ChildCount and HasChildren out of step with it.
        /// </summary>
        protected int _childCount;
        protected List<ITreeTableNode> _children = new List<ITreeTableNode>();
        private string _value = string.Empty;

        public UsrPrmGroupNode(string name)
        {
            _value = name;
        }

        public void AddChild(ITreeTableNode node)
        {
        	_children.Add(node);
            _childCount++;
        }

        public int ChildCount
        {
            get { return _childCount; }
        }

        public ITreeTableNode GetChild(int nIndex)
        {
            // An index outside 0 to ChildCount-1 throws ArgumentOutOfRangeException from the list.
            return _children[nIndex];
        }

        public int GetIndex(ITreeTableNode node)
        {
            // Returns -1 for every node, including this node's own children.
            return -1;
        }

        public object GetValue(int nColumnIndex)
        {
            if (nColumnIndex == 0)
                return _value;
            else
                return string.Empty;
        }

        public bool HasChildren
        {
            get { return _childCount > 0; }
        }

        public bool IsEditable(int nColumnIndex)
        {
            return false;
        }

        public ITreeTableNode Parent
        {
            get { return null; }
        }

        public void SetValue(int nColumnIndex, object value)
        {
        }

        public void SwapChildren(int nIndex1, int nIndex2)
        {
        }
    }
}
