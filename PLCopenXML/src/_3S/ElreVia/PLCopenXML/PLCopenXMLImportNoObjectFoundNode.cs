/*
 * Supplies a single read-only leaf row for a tree table, pairing a warning icon with a resource
 * message. It has no parent or children, and any edit or reorder attempt throws
 * InvalidOperationException.
 */
using System;

using _3S.ElreVia.Controls.Controls;

namespace _3S.ElreVia.PLCopenXML
{
    internal class PLCopenXMLImportNoObjectFoundNode : ITreeTableNode
    {

        #region ITreeTableNode Members

        public int ChildCount { get { return 0; } }

        public ITreeTableNode GetChild(int nIndex) { return null; }

        /// <summary>
        /// Returns -1 for any node, since no child can match.
        /// </summary>
        public int GetIndex(ITreeTableNode node) { return -1; }

        /// <summary>
        /// Ignores the column index, so every column gets the same data; each call builds a new
        /// bitmap from the warning icon.
        /// </summary>
        public object GetValue(int nColumnIndex) { 
            return new PLCopenXMLObjectNodeData(System.Drawing.Bitmap.FromHicon(Properties.Resources.Warning.Handle), Properties.Resources.PLCopenXMLImportNoObjectFoundNode_GetValue_No_Elements_to_add, false, false); }

        public bool HasChildren { get { return false; } }

        public bool IsEditable(int nColumnIndex) { return false; }

        public ITreeTableNode Parent { get { return null; } }

        public void SetValue(int nColumnIndex, object value) { throw new InvalidOperationException("This node is read-only."); }

        public void SwapChildren(int nIndex1, int nIndex2) { throw new InvalidOperationException("This node has no children."); }

        #endregion
    }
}
