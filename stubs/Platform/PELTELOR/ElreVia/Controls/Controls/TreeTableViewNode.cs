// Stand-in for the IDE platform: a row of a tree table view, showing one model node.
using System.Drawing;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class TreeTableViewNode
    {
        internal TreeTableViewNode(TreeTableView view, ITreeTableNode modelNode, int nLevel)
        {
            View = view;
            ModelNode = modelNode;
            Level = nLevel;
        }

        public TreeTableView View { get; }

        internal ITreeTableNode ModelNode { get; }

        internal int Level { get; }

        internal ListViewItem Item { get; set; }

        /// <summary>The values of the node's cells, one per column of the model.</summary>
        public object[] CellValues
        {
            get
            {
                object[] values = new object[View.Model.Columns.Count];
                for (int i = 0; i < values.Length; i++)
                    values[i] = ModelNode.GetValue(i);
                return values;
            }
        }

        public bool Expanded
        {
            get { return View.IsExpanded(ModelNode); }
            set { View.SetExpanded(this, value); }
        }

        /// <summary>The row of the parent node; null at the top.</summary>
        public TreeTableViewNode Parent => ModelNode.Parent == null ? null : View.GetViewNode(ModelNode.Parent);

        public TreeTableViewNode NextNode => View.GetNeighbour(this, 1);

        public TreeTableViewNode PrevNode => View.GetNeighbour(this, -1);

        /// <summary>The index of the node among its parent's children.</summary>
        public int Index => (ModelNode.Parent ?? View.Model.Sentinel).GetIndex(ModelNode);

        public void Expand()
        {
            Expanded = true;
        }

        public bool Selected
        {
            get { return Item != null && Item.Selected; }
            set { if (Item != null) Item.Selected = value; }
        }

        /// <summary>The bounds of the row.</summary>
        public Rectangle Bounds => Item?.Bounds ?? Rectangle.Empty;

        public Rectangle GetBounds(int nColumnIndex, CellBoundsPortion portion)
        {
            if (Item == null)
                return Rectangle.Empty;
            Rectangle bounds = Item.SubItems[nColumnIndex].Bounds;
            if (nColumnIndex == 0 && View.Columns.Count > 0)
                bounds.Width = View.Columns[0].Width;
            return bounds;
        }

        public void Focus(int nColumnIndex)
        {
            if (Item != null)
                Item.Focused = true;
        }

        public void EnsureVisible(int nColumnIndex)
        {
            Item?.EnsureVisible();
        }

        public void EnsureVisible()
        {
            Item?.EnsureVisible();
        }

        /// <summary>The rows of the node's children (while it is expanded).</summary>
        public Collections.TreeTableViewNodeCollection Nodes => new Collections.TreeTableViewNodeCollection(View.ChildRows(this));

        /// <summary>Whether the editor of the cell in the column is open.</summary>
        public bool IsEditing(int nColumnIndex) => View.IsEditing(this, nColumnIndex);

        /// <summary>Takes the row out of its view.</summary>
        public void Remove()
        {
            View.Remove(this);
        }

        /// <summary>Opens the editor of the cell in the column.</summary>
        public void BeginEdit(int nColumnIndex)
        {
            View.BeginEdit(this, nColumnIndex);
        }

        /// <summary>Closes the editor of the cell in the column, if it is open: accepts its value, or drops it when bCancel.</summary>
        public void EndEdit(int nColumnIndex, bool bCancel)
        {
            View.EndEdit(this, nColumnIndex, bCancel);
        }
    }
}
