// Stand-in for the IDE platform's controls: the cell renderer of a tree-table column (the view
// shows a cell's value as text).
using System.Drawing;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class IconLabelTreeTableViewRenderer
    {
        public static readonly IconLabelTreeTableViewRenderer NormalString = new IconLabelTreeTableViewRenderer(false);

        public IconLabelTreeTableViewRenderer(bool bBold)
        {
        }

        public virtual void DrawCell(TreeTableViewNode node, int nColumnIndex, Graphics g)
        {
        }
    }
}
