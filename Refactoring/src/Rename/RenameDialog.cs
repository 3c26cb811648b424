/*
 * A fixed-size modal form that offers the old name for editing and returns what was typed; Enter
 * and Escape map to OK and Cancel.
 */
using System.Windows.Forms;

namespace PELTELOR.ElreVia.Refactoring.Rename
{
    /// <summary>Asks the new name of what is renamed.</summary>
    class RenameDialog : Form
    {
        private readonly TextBox _name = new TextBox { Dock = DockStyle.Top };

        public RenameDialog(string stOldName)
        {
            Text = "Rename '" + stOldName + "'";
            Width = 360;
            Height = 120;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            // Starts with the old name, so OK without edits returns it unchanged.
            _name.Text = stOldName;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            Controls.Add(_name);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public string NewName
        {
            // Trimmed on read, so '  Foo ' gives 'Foo' and a name of only spaces gives an empty
            // string.
            get { return _name.Text.Trim(); }
            set { _name.Text = value; }
        }
    }
}
