/*
 * Models one row of the IDN selection tree. It holds an IDNITEM, a link to its parent, and a list
 * of child rows. The tree control reads its columns through GetValue and moves through the tree
 * with GetChild, GetIndex and Parent. The rows are read-only.
 */
using System.Collections.Generic;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.DeviceEditorSercos3
{
    /// <summary>A row of the IDN selection tree: an IDN of the device and the elements of its structure below it.</summary>
    public class IDNSelectNode : ITreeTableNode
    {
        private readonly IDNSelectNode _parent;
        /// <summary>
        /// Filled by SercosIDNSelectModel.AddIDNChild and reordered in place by its Sort through
        /// SwapChildren. Root nodes have a null parent.
        /// </summary>
        internal readonly List<IDNSelectNode> Children = new List<IDNSelectNode>();

        internal IDNSelectNode(IDNITEM item, IDNSelectNode parent)
        {
            ItemData = item;
            _parent = parent;
        }

        public IDNITEM ItemData { get; }

        public int ChildCount => Children.Count;

        public ITreeTableNode GetChild(int nIndex) => Children[nIndex];

        /// <summary>
        /// Returns -1 for a node that is not an IDNSelectNode or not a child of this one.
        /// </summary>
        public int GetIndex(ITreeTableNode node) => Children.IndexOf(node as IDNSelectNode);

        /// <summary>The columns of SercosIDNSelectModel: IDN, name, data type, value, unit.</summary>
        public object GetValue(int nColumnIndex)
        {
            // The column order must match the AddColumn order in SercosIDNSelectModel. Any other
            // index gives an empty cell.
            switch (nColumnIndex)
            {
                case 0: return ItemData.EIDN.ToString();
                case 1: return ItemData.stName;
                case 2: return ItemData.stDataType;
                case 3: return ItemData.stValue;
                case 4: return ItemData.stDimension;
                default: return string.Empty;
            }
        }

        public bool HasChildren => Children.Count > 0;

        public bool IsEditable(int nColumnIndex) => false;

        public ITreeTableNode Parent => _parent;

        /// <summary>
        /// Does nothing, which matches IsEditable returning false for every column.
        /// </summary>
        public void SetValue(int nColumnIndex, object value)
        {
        }

        /// <summary>
        /// Swaps in the list only and raises no event. The caller notifies the view.
        /// </summary>
        public void SwapChildren(int nIndex1, int nIndex2)
        {
            IDNSelectNode node = Children[nIndex1];
            Children[nIndex1] = Children[nIndex2];
            Children[nIndex2] = node;
        }
    }
}
