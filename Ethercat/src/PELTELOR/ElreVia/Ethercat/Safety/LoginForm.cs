/*
 * Builds two modal dialogs for the safety terminal: a login dialog with user, password and serial
 * number, and a password-change dialog with user and new password. Both pass their labels and text
 * boxes to SafetyDialog.Layout, which places one row per field and adds OK and Cancel. A caller
 * fills the login dialog with SetFormData, shows it, and after OK reads the three texts back with
 * GetFormData. The change dialog takes its user in the constructor and exposes both texts as
 * properties.
 */
using System.Windows.Forms;

namespace PELTELOR.ElreVia.Ethercat
{
    /// <summary>Asks for the user, password and serial number with which to log in to a safety terminal.</summary>
    public class LoginForm : Form
    {
        private readonly TextBox _tbUser = new TextBox { Name = "_tbUser" };
        private readonly TextBox _tbPassword = new TextBox { Name = "_tbPassword", UseSystemPasswordChar = true };
        private readonly TextBox _tbSerialNumber = new TextBox { Name = "_tbSerialNumber" };

        public LoginForm(string stTitle)
        {
            Text = stTitle;
            // Row i pairs labels[i] with fields[i], so the two arrays must list the rows in the
            // same order.
            SafetyDialog.Layout(this, new[] { SafetyStrings.User, SafetyStrings.Password, SafetyStrings.SerialNumber }, new Control[] { _tbUser, _tbPassword, _tbSerialNumber });
        }

        public void SetFormData(string stUser, string stPassword, string stSerialNumber, bool bUserReadOnly)
        {
            _tbUser.Text = stUser;
            // With bUserReadOnly set, the user name is shown but cannot be edited, while the
            // password and serial number stay editable.
            _tbUser.ReadOnly = bUserReadOnly;
            _tbPassword.Text = stPassword;
            _tbSerialNumber.Text = stSerialNumber;
        }

        public void GetFormData(out string stUser, out string stPassword, out string stSerialNumber)
        {
            // The texts come back exactly as typed, without trimming, so leading or trailing
            // spaces reach the caller.
            stUser = _tbUser.Text;
            stPassword = _tbPassword.Text;
            stSerialNumber = _tbSerialNumber.Text;
        }
    }

    /// <summary>Asks for a user and a new password.</summary>
    public class ChangePassword : Form
    {
        private readonly TextBox _tbUser = new TextBox { Name = "_tbUser" };
        private readonly TextBox _tbPassword = new TextBox { Name = "_tbPassword", UseSystemPasswordChar = true };

        public ChangePassword(string stUser, bool bUserReadOnly)
        {
            Text = SafetyStrings.ChangePassword;
            _tbUser.Text = stUser;
            _tbUser.ReadOnly = bUserReadOnly;
            SafetyDialog.Layout(this, new[] { SafetyStrings.User, SafetyStrings.NewPassword }, new Control[] { _tbUser, _tbPassword });
        }

        public string GetUser => _tbUser.Text;

        public string GetPassword => _tbPassword.Text;
    }

    internal static class SafetyDialog
    {
        /// <summary>One row a label and its field, then OK and Cancel.</summary>
        internal static void Layout(Form form, string[] labels, Control[] fields)
        {
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterParent;
            form.MinimizeBox = form.MaximizeBox = false;
            // The loop runs over fields, so labels needs at least as many entries: an extra label
            // is ignored, and a missing one throws IndexOutOfRangeException.
            for (int i = 0; i < fields.Length; i++)
            {
                // Each label sits 4 pixels lower than its text box (14 against 10) so the texts
                // line up, and each row is 28 pixels below the one before it. The third row's box
                // therefore has Top 66.
                form.Controls.Add(new Label { Text = labels[i], Left = 10, Top = 14 + 28 * i, Width = 110 });
                fields[i].SetBounds(125, 10 + 28 * i, 180, 22);
                form.Controls.Add(fields[i]);
            }
            // OK goes one row below the last field: with three fields its Top is 14 + 28 * 3 = 98.
            Button ok = new Button { Name = "_btOK", Text = "OK", DialogResult = DialogResult.OK, Left = 145, Top = 14 + 28 * fields.Length };
            Button cancel = new Button { Name = "_btCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 230, Top = ok.Top };
            form.Controls.Add(ok);
            form.Controls.Add(cancel);
            // Enter then acts as OK and Escape as Cancel, and each button's DialogResult closes
            // the modal dialog with that result.
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            // The height follows the buttons: with three fields and the default button height of
            // 23, ok.Bottom is 121, so the client area is 320 by 131.
            form.ClientSize = new System.Drawing.Size(320, ok.Bottom + 10);
        }
    }
}
