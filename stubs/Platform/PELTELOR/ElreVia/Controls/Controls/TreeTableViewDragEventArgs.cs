// Stand-in for the IDE platform: the row of a tree table view that is dragged, and the mouse button.
using System;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class TreeTableViewDragEventArgs : EventArgs
    {
        public TreeTableViewDragEventArgs(TreeTableViewNode node, MouseButtons button)
        {
            Node = node;
            Button = button;
        }

        public TreeTableViewNode Node { get; }

        public MouseButtons Button { get; }
    }
}
