// Stand-in for the IDE platform: the renderer of a tree-table view's cells.
using System.Drawing;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public interface ITreeTableViewRenderer
    {
        void DrawCell(TreeTableViewNode node, int nColumnIndex, Graphics g);

        int GetPreferredWidth(TreeTableViewNode node, int nColumnIndex, Graphics g);

        Rectangle GetEditableArea(TreeTableViewNode node, int nColumnIndex, Graphics g);

        string GetStringRepresentation(TreeTableViewNode node, int nColumnIndex);
    }
}
