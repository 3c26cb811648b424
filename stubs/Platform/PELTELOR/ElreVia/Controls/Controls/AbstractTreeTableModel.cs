// Stand-in for the IDE platform: base of the tree table models of the plug-ins. It holds the plain
// model (columns, root nodes) and raises the changes that the view shows.
using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public abstract class AbstractTreeTableModel : ITreeTableModel
    {
        protected AbstractTreeTableModel()
        {
            UnderlyingModel.Changed += (s, e) => Changed?.Invoke(this, e);
        }

        public DefaultTreeTableModel UnderlyingModel { get; } = new DefaultTreeTableModel();

        public IList<TreeTableColumn> Columns => UnderlyingModel.Columns;

        public ITreeTableNode Sentinel => UnderlyingModel.Sentinel;

        public event EventHandler<TreeTableModelEventArgs> Changed;

        public void RaiseChanged(TreeTableModelEventArgs e) => UnderlyingModel.Raise(e);

        public void RaiseInserted(TreeTableModelEventArgs e) => UnderlyingModel.Raise(e);

        public void RaiseRemoved(TreeTableModelEventArgs e) => UnderlyingModel.Raise(e);

        public void RaiseStructureChanged(TreeTableModelEventArgs e) => UnderlyingModel.Raise(e);

        /// <summary>Orders the children of the node (and, where bRecursive, theirs) by the comparer.</summary>
        protected void Sort(ITreeTableNode node, bool bRecursive, System.Collections.IComparer comparer) => UnderlyingModel.Sort(node, bRecursive, comparer);
    }
}
