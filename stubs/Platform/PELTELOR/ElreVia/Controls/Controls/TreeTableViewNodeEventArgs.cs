// Stand-in for the IDE platform: the row of a tree table view that an event is about.
using System;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class TreeTableViewNodeEventArgs : EventArgs
    {
        public TreeTableViewNodeEventArgs(TreeTableViewNode node)
        {
            Node = node;
        }

        public TreeTableViewNode Node { get; }
    }
}
