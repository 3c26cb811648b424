// Stand-in for the IDE platform: edits a cell by choosing one of fixed texts; the value is the
// index of the chosen text.
using System.Collections;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class FixedChoiceTreeTableViewEditor : ITreeTableViewEditor
    {
        private readonly IList _choices;

        public FixedChoiceTreeTableViewEditor(IList choices)
        {
            _choices = choices;
        }

        public Control BeginEdit(TreeTableViewNode node, int nColumnIndex, char cImmediate, ref bool bEditComplete)
        {
            ComboBox comboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            comboBox.Bounds = node.GetBounds(nColumnIndex, CellBoundsPortion.Whole);
            foreach (object choice in _choices)
                comboBox.Items.Add(choice);
            object value = node.CellValues[nColumnIndex];
            comboBox.SelectedIndex = value is int && (int)value < _choices.Count ? (int)value : -1;
            return comboBox;
        }

        public object AcceptEdit(TreeTableViewNode node, Control control) => ((ComboBox)control).SelectedIndex;

        public bool OneClickEdit(TreeTableViewNode node, int nColumnIndex) => false;
    }
}
