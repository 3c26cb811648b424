// Stand-in for the IDE platform: the combo box of its dialogs; read-only, it keeps its text and
// items and takes no typed input.
using System.Windows.Forms;

namespace PELTELOR.ElreVia.ControlsContrib.Controls
{
    public class ExtendedComboBox : ComboBox
    {
        public bool ReadOnly { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            e.Handled = ReadOnly;
            base.OnKeyPress(e);
        }
    }
}
