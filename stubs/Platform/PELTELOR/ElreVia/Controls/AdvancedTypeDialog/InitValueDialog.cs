// Stand-in for the IDE platform: the initial value dialog: one field with the initial value of
// the variable, whose name and type it shows.
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Controls.AdvancedTypeDialog
{
    public class InitValueDialog : Form
    {
        private readonly Label _variable = new Label { Dock = DockStyle.Top };
        private readonly TextBox _value = new TextBox { Name = "InitValue", Dock = DockStyle.Top };

        public InitValueDialog()
        {
            Text = "Initial value";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            Controls.Add(_value);
            Controls.Add(_variable);
            Controls.Add(cancel);
            Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public void Initialize(string stVariable, string stType, string stInitValue, IMetaObjectStub invokedBy)
        {
            _variable.Text = stVariable + " : " + stType;
            _value.Text = stInitValue ?? string.Empty;
        }

        public TextBox Value => _value;

        public string GetInitValue() => _value.Text.Trim();
    }
}
