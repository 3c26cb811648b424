// Stand-in for the IDE platform: a cell of a tree table view about to be edited; Cancel keeps it as it is.
using System.ComponentModel;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class TreeTableViewEditEventArgs : CancelEventArgs
    {
        public TreeTableViewEditEventArgs(TreeTableViewNode node, int nColumnIndex)
        {
            Node = node;
            ColumnIndex = nColumnIndex;
        }

        public TreeTableViewNode Node { get; }

        public int ColumnIndex { get; }
    }
}
