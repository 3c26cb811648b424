// Stand-in for the IDE platform: edits a cell's text in a text box.
using System.Windows.Forms;

namespace PELTELOR.ElreVia.Controls.Controls
{
    /// <summary>
    /// Edits a cell in a text box laid over it; accepting returns the text.
    /// </summary>
    public class TextBoxTreeTableViewEditor : ITreeTableViewEditor
    {
        public static readonly TextBoxTreeTableViewEditor TextBox = new TextBoxTreeTableViewEditor();

        public virtual Control BeginEdit(TreeTableViewNode node, int nColumnIndex, char cImmediate, ref bool bEditComplete)
        {
            TextBox textBox = new TextBox();
            textBox.Bounds = node.GetBounds(nColumnIndex, CellBoundsPortion.Whole);
            textBox.Text = node.CellValues[nColumnIndex]?.ToString() ?? string.Empty;
            return textBox;
        }

        public virtual object AcceptEdit(TreeTableViewNode node, Control control) => control.Text;

        public bool OneClickEdit(TreeTableViewNode node, int nColumnIndex) => false;
    }
}
