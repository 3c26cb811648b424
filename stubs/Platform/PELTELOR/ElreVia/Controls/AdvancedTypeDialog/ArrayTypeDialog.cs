// Stand-in for the IDE platform: the array type dialog. The user gives the dimensions (such as
// "1..10, 0..2") and the element type; the result is "ARRAY [dimensions] OF type".
using System;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.Controls.AdvancedTypeDialog
{
    public class ArrayTypeDialog : Form
    {
        private readonly TextBox _dimensions = new TextBox { Name = "Dimensions", Dock = DockStyle.Top };
        private readonly TextBox _baseType = new TextBox { Name = "BaseType", Dock = DockStyle.Top };

        public ArrayTypeDialog()
        {
            Text = "Array";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            Controls.Add(_baseType);
            Controls.Add(new Label { Text = "Base type", Dock = DockStyle.Top });
            Controls.Add(_dimensions);
            Controls.Add(new Label { Text = "Dimensions", Dock = DockStyle.Top });
            Controls.Add(cancel);
            Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>Fills the fields from the type: an array type gives its dimensions and element type, another type the element type.</summary>
        public void Initialize(string stType, int nProjectHandle, Guid objectGuid)
        {
            string st = (stType ?? string.Empty).Trim();
            int nOpen = st.IndexOf('['), nClose = st.LastIndexOf(']'), nOf = st.IndexOf(" OF ", StringComparison.OrdinalIgnoreCase);
            if (st.StartsWith("ARRAY", StringComparison.OrdinalIgnoreCase) && nOpen > 0 && nClose > nOpen && nOf > nClose)
            {
                _dimensions.Text = st.Substring(nOpen + 1, nClose - nOpen - 1).Trim();
                _baseType.Text = st.Substring(nOf + 4).Trim();
            }
            else
                _baseType.Text = st;
        }

        public TextBox Dimensions => _dimensions;

        public TextBox BaseType => _baseType;

        public string Result => "ARRAY [" + _dimensions.Text.Trim() + "] OF " + _baseType.Text.Trim();
    }
}
