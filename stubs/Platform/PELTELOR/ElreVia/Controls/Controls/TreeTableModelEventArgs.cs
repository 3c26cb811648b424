// Stand-in for the IDE platform: which node of a tree table model changed, under which parent.
using System;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class TreeTableModelEventArgs : EventArgs
    {
        public TreeTableModelEventArgs(ITreeTableNode parentNode, int nIndex, ITreeTableNode node)
        {
            ParentNode = parentNode;
            Index = nIndex;
            Node = node;
        }

        public ITreeTableNode ParentNode { get; }

        public int Index { get; }

        public ITreeTableNode Node { get; }
    }
}
