// Stand-in for the IDE platform: the plain tree table model: columns and a list of root nodes.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class DefaultTreeTableModel : ITreeTableModel
    {
        private readonly List<TreeTableColumn> _columns = new List<TreeTableColumn>();
        private readonly SentinelNode _sentinel = new SentinelNode();

        public IList<TreeTableColumn> Columns => _columns;

        public ITreeTableNode Sentinel => _sentinel;

        public event EventHandler<TreeTableModelEventArgs> Changed;

        /// <summary>Adds the column behind the others and returns its index.</summary>
        public int AddColumn(string stText, HorizontalAlignment alignment, object renderer, ITreeTableViewEditor editor, bool bTree)
        {
            _columns.Add(new TreeTableColumn(stText, alignment, renderer, editor, bTree));
            return _columns.Count - 1;
        }

        public int ColumnCount => _columns.Count;

        public void RemoveColumn(int nIndex) => _columns.RemoveAt(nIndex);

        public void AddRootNode(ITreeTableNode node)
        {
            _sentinel.Children.Add(node);
            Raise(new TreeTableModelEventArgs(null, _sentinel.Children.Count - 1, node));
        }

        public void InsertRootNode(int nIndex, ITreeTableNode node)
        {
            _sentinel.Children.Insert(nIndex, node);
            Raise(new TreeTableModelEventArgs(null, nIndex, node));
        }

        public void RemoveRootNode(ITreeTableNode node)
        {
            int nIndex = _sentinel.Children.IndexOf(node);
            if (nIndex < 0)
                return;
            _sentinel.Children.RemoveAt(nIndex);
            Raise(new TreeTableModelEventArgs(null, nIndex, node));
        }

        public void RemoveRootNode(int nIndex) => RemoveRootNode(_sentinel.Children[nIndex]);

        /// <summary>Tells the views that a node was inserted below its parent.</summary>
        public void RaiseInserted(TreeTableModelEventArgs e) => Raise(e);

        public void RaiseStructureChanged(TreeTableModelEventArgs e) => Raise(e);

        /// <summary>Tells the views that a node was removed from below its parent.</summary>
        public void RaiseRemoved(TreeTableModelEventArgs e) => Raise(e);

        public void ClearRootNodes()
        {
            _sentinel.Children.Clear();
            Raise(new TreeTableModelEventArgs(null, -1, null));
        }

        /// <summary>Orders the children of the node (and, where bRecursive, theirs) by the comparer.</summary>
        public void Sort(ITreeTableNode node, bool bRecursive, System.Collections.IComparer comparer)
        {
            for (int i = 0; i < node.ChildCount; i++)
            {
                int nMin = i;
                for (int j = i + 1; j < node.ChildCount; j++)
                {
                    if (comparer.Compare(node.GetChild(j), node.GetChild(nMin)) < 0)
                        nMin = j;
                }
                if (nMin != i)
                    node.SwapChildren(i, nMin);
                if (bRecursive)
                    Sort(node.GetChild(i), true, comparer);
            }
            Raise(new TreeTableModelEventArgs(null, -1, null));
        }

        internal void Raise(TreeTableModelEventArgs e)
        {
            Changed?.Invoke(this, e);
        }

        /// <summary>Tells the views that a node changed.</summary>
        public void RaiseChanged(TreeTableModelEventArgs e)
        {
            Raise(e);
        }

        private class SentinelNode : ITreeTableNode
        {
            public readonly List<ITreeTableNode> Children = new List<ITreeTableNode>();
            public int ChildCount => Children.Count;
            public ITreeTableNode GetChild(int nIndex) => Children[nIndex];
            public int GetIndex(ITreeTableNode node) => Children.IndexOf(node);
            public object GetValue(int nColumnIndex) => null;
            public bool HasChildren => Children.Count > 0;
            public bool IsEditable(int nColumnIndex) => false;
            public ITreeTableNode Parent => null;
            public void SetValue(int nColumnIndex, object value) { }
            public void SwapChildren(int nIndex1, int nIndex2)
            {
                ITreeTableNode node = Children[nIndex1];
                Children[nIndex1] = Children[nIndex2];
                Children[nIndex2] = node;
            }
        }
    }
}
