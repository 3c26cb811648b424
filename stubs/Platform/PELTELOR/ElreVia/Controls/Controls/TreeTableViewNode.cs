// Stand-in for the IDE platform's controls: a row of a tree-table view, for one model node.
using System.Windows.Forms;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class TreeTableViewNode : ListViewItem
    {
        internal TreeTableViewNode(TreeTableView view, ITreeTableNode modelNode)
        {
            View = view;
            ModelNode = modelNode;
        }

        public TreeTableView View { get; }

        internal ITreeTableNode ModelNode { get; }

        public void Focus(int nColumnIndex)
        {
            Focused = true;
        }
    }
}
