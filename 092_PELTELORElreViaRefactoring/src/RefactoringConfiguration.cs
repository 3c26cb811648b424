using System.Windows.Forms;

namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>How renames behave: whether the user is asked before the uses are renamed with a declaration.</summary>
    public class RefactoringConfiguration
    {
        public bool AskBeforeAutomaticRename { get; set; } = true;

        public void ShowConfigurationDialog()
        {
            using (Form form = new Form { Text = "Refactoring", Width = 360, Height = 140, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent })
            {
                CheckBox ask = new CheckBox { Text = "Ask before the uses of a renamed declaration are renamed", Checked = AskBeforeAutomaticRename, Dock = DockStyle.Top, Height = 40 };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                form.Controls.Add(ask);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                if (form.ShowDialog() == DialogResult.OK)
                    AskBeforeAutomaticRename = ask.Checked;
            }
        }
    }
}
