// Stand-in for the IDE platform: edits a colour cell with the colour dialog (a button in the cell opens it).
using System.Drawing;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class ColorTreeTableViewEditor : ITreeTableViewEditor
    {
        private readonly bool _bFullOpen;

        public ColorTreeTableViewEditor(bool bFullOpen, bool bAllowTransparent, bool bShowNames)
        {
            _bFullOpen = bFullOpen;
        }

        public Control BeginEdit(TreeTableViewNode node, int nColumnIndex, char cImmediate, ref bool bEditComplete)
        {
            object value = node.CellValues[nColumnIndex];
            Button button = new Button { Bounds = node.GetBounds(nColumnIndex, CellBoundsPortion.Whole), BackColor = value is Color ? (Color)value : Color.Black };
            button.Click += (s, e) =>
            {
                using (ColorDialog dialog = new ColorDialog { Color = button.BackColor, FullOpen = _bFullOpen })
                    if (dialog.ShowDialog(button) == DialogResult.OK)
                        button.BackColor = dialog.Color;
            };
            return button;
        }

        public object AcceptEdit(TreeTableViewNode node, Control control) => control.BackColor;

        public bool OneClickEdit(TreeTableViewNode node, int nColumnIndex) => true;
    }
}
