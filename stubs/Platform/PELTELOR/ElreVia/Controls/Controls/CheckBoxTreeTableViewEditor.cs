// Stand-in for the IDE platform: edits a cell's boolean value by toggling it, at once, without an
// edit control.
using System.Windows.Forms;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class CheckBoxTreeTableViewEditor : ITreeTableViewEditor
    {
        public static readonly CheckBoxTreeTableViewEditor CheckBox = new CheckBoxTreeTableViewEditor();

        public Control BeginEdit(TreeTableViewNode node, int nColumnIndex, char cImmediate, ref bool bEditComplete)
        {
            node.ModelNode.SetValue(nColumnIndex, !(node.ModelNode.GetValue(nColumnIndex) is bool b && b));
            bEditComplete = true;
            return null;
        }

        public object AcceptEdit(TreeTableViewNode node, Control control) => node.ModelNode.GetValue(control.Tag is int n ? n : 0);

        public bool OneClickEdit(TreeTableViewNode node, int nColumnIndex) => true;
    }
}
