// Stand-in for the IDE platform: the dialog of the customisation dialog that chooses a command to
// add to a menu.
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Commands;

namespace PELTELOR.ElreVia.Frame
{
    public class AddCommandDialog : Form
    {
        private readonly CommandPanel _commandPanel = new CommandPanel { Name = "_commandPanel", Dock = DockStyle.Fill };

        public AddCommandDialog()
        {
            Text = "Add command";
            Width = 600;
            Height = 450;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            Controls.Add(_commandPanel);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The command chosen; null when none is selected.</summary>
        public ICommand Command => _commandPanel.SelectedCommand;
    }
}
