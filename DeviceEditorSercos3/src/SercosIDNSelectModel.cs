/*
 * Serves as the tree model of the IDN selection dialog. It defines five columns and adds
 * IDNSelectNode rows: roots through the underlying model, and children by appending to the
 * parent's Children and raising an insert event. Sort reorders siblings in place with
 * SwapChildren, optionally all the way down. It raises a structure-changed event only when it is
 * called for the roots.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.DeviceEditorSercos3
{
    /// <summary>The tree of the IDN selection dialog: one root per IDN of the device, its structure elements below it.</summary>
    public class SercosIDNSelectModel : AbstractTreeTableModel
    {
        private readonly TreeTableView _view;

        public SercosIDNSelectModel(TreeTableView view)
        {
            _view = view;
            // The column order must match IDNSelectNode.GetValue: IDN, name, data type, value,
            // unit.
            UnderlyingModel.AddColumn(strings.ColumnIDN, HorizontalAlignment.Left, null, null, true);
            UnderlyingModel.AddColumn(strings.ColumnName, HorizontalAlignment.Left, null, null, false);
            UnderlyingModel.AddColumn(strings.ColumnDataType, HorizontalAlignment.Left, null, null, false);
            UnderlyingModel.AddColumn(strings.ColumnValue, HorizontalAlignment.Left, null, null, false);
            UnderlyingModel.AddColumn(strings.ColumnUnit, HorizontalAlignment.Left, null, null, false);
        }

        public IDNSelectNode AddIDNRootNode(IDNITEM item)
        {
            IDNSelectNode node = new IDNSelectNode(item, null);
            UnderlyingModel.AddRootNode(node);
            return node;
        }

        public IDNSelectNode AddIDNChild(IDNITEM item, IDNSelectNode parent)
        {
            IDNSelectNode node = new IDNSelectNode(item, parent);
            parent.Children.Add(node);
            // The child is always appended, so its index is the last one, Count - 1.
            RaiseInserted(new TreeTableModelEventArgs(parent, parent.Children.Count - 1, node));
            return node;
        }

        /// <summary>Sorts the children of the node (the roots for null), with their children when bRecursive.</summary>
        public void Sort(ITreeTableNode node, bool bRecursive, IComparer comparer)
        {
            // A null node sorts the top-level rows, which hang below Sentinel.
            ITreeTableNode parent = node ?? Sentinel;
            List<ITreeTableNode> children = Enumerable.Range(0, parent.ChildCount).Select(parent.GetChild).ToList();
            // OrderBy is stable, so children that compare equal keep their current order.
            List<ITreeTableNode> sorted = children.OrderBy(n => n, Comparer<ITreeTableNode>.Create((a, b) => comparer.Compare(a, b))).ToList();
            for (int i = 0; i < sorted.Count; i++)
            {
                // Searches from i on, because positions before i are already final. Example: for
                // C,A,B sorted to A,B,C, i=0 finds A at 1 and swaps to get A,C,B. Then i=1 finds B
                // at 2 and swaps to get A,B,C, and i=2 is already in place.
                int nFrom = Enumerable.Range(i, sorted.Count - i).First(j => parent.GetChild(j) == sorted[i]);
                if (nFrom != i)
                {
                    parent.SwapChildren(i, nFrom);
                }
            }
            if (bRecursive)
            {
                foreach (ITreeTableNode child in sorted)
                {
                    Sort(child, true, comparer);
                }
            }
            // Recursive calls pass a node, so only the top call with null raises the event once. A
            // call that starts from a node raises nothing.
            if (node == null)
            {
                RaiseStructureChanged(new TreeTableModelEventArgs(null, -1, null));
            }
        }
    }
}
