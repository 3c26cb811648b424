// Stand-in for the IDE platform: edits the label of an icon-and-label cell in a text box.
using System.Windows.Forms;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class IconTextBoxTreeTableViewEditor : TextBoxTreeTableViewEditor
    {
        public static new readonly IconTextBoxTreeTableViewEditor TextBox = new IconTextBoxTreeTableViewEditor();

        public override object AcceptEdit(TreeTableViewNode node, Control control)
        {
            IconLabelTreeTableViewCellData old = node.CellValues[(int)control.Tag] as IconLabelTreeTableViewCellData;
            return new IconLabelTreeTableViewCellData(old?.Image, control.Text);
        }
    }
}
