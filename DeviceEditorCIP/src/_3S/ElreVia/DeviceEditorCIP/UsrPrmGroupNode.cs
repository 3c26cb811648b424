/*
 * Read-only tree-table group row that shows a name in column 0 and holds child rows added through
 * AddChild. It has no parent, cannot be edited, and ignores SetValue and SwapChildren.
 */
using System.Collections.Generic;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.DeviceEditorCIP
{
    class UsrPrmGroupNode : ITreeTableNode
    {
        /// <summary>
        /// Kept equal to _children.Count only because AddChild updates both. Writing to _children
        /// directly from a subclass would leave ChildCount and HasChildren out of step.
        /// </summary>
        protected int _childCount;
        protected List<ITreeTableNode> _children = new List<ITreeTableNode> ();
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

        #region ITreeTableNode Members

        public int ChildCount
        {
            get { return _childCount; }
        }

        public ITreeTableNode GetChild(int nIndex)
        {
            // An index outside 0..ChildCount-1 throws ArgumentOutOfRangeException from the list.
            return _children[nIndex];
        }

        public int GetIndex(ITreeTableNode node)
        {
            // Returns -1 for every node, including nodes that are its own children.
            return -1;
        }

        public object GetValue(int nColumnIndex)
        {
            // Column 0 shows the group name; every other column is empty.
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
            return;
        }

        #endregion

    }
}
