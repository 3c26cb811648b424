// Stand-in for the IDE platform: edits one cell of a tree table view with a control it creates.
using System.Windows.Forms;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public interface ITreeTableViewEditor
    {
        Control BeginEdit(TreeTableViewNode node, int nColumnIndex, char cImmediate, ref bool bEditComplete);

        object AcceptEdit(TreeTableViewNode node, Control control);

        bool OneClickEdit(TreeTableViewNode node, int nColumnIndex);
    }
}
