// Stand-in for the IDE platform: "Tools > Customize...": the commands of each category for the
// keyboard and for the command icons (with the command's small and large icon), and the commands
// added to the "Tools" menu through "Add command...".
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Commands;

namespace PELTELOR.ElreVia.Frame
{
    public class CustomizationDialog2 : Form
    {
        private readonly CommandPanel _keyboardCommandPanel = new CommandPanel { Name = "_keyboardCommandPanel", Dock = DockStyle.Fill };
        private readonly CommandPanel _cmdIconCommandPanel2 = new CommandPanel { Name = "_cmdIconCommandPanel2", Dock = DockStyle.Fill };
        private readonly Label label4 = new Label { Name = "label4", Text = "Small icon", AutoSize = true, Location = new Point(5, 8) };
        private readonly Label _cmdIconSmallIconLabel = new Label { Name = "_cmdIconSmallIconLabel", Size = new Size(20, 20), Location = new Point(120, 5) };
        private readonly Label label5 = new Label { Name = "label5", Text = "Large icon", AutoSize = true, Location = new Point(160, 8) };
        private readonly Label _cmdIconLargeIconLabel = new Label { Name = "_cmdIconLargeIconLabel", Size = new Size(36, 36), Location = new Point(240, 2) };
        private readonly Button _cmdIconLargeIconAssignButton = new Button { Name = "_cmdIconLargeIconAssignButton", Text = "Assign...", Location = new Point(290, 5), Enabled = false };
        private readonly Button _cmdIconLargeIconRemoveButton = new Button { Name = "_cmdIconLargeIconRemoveButton", Text = "Remove", Location = new Point(370, 5), Enabled = false };
        private readonly ListBox _menuCommands = new ListBox { Name = "_menuCommands", Dock = DockStyle.Fill };

        public CustomizationDialog2()
        {
            Text = "Customize";
            Width = 700;
            Height = 500;
            TabControl tabs = new TabControl { Dock = DockStyle.Fill };
            TabPage keyboard = new TabPage("Keyboard");
            keyboard.Controls.Add(_keyboardCommandPanel);
            TabPage icons = new TabPage("Command icons");
            Panel iconPanel = new Panel { Dock = DockStyle.Bottom, Height = 42 };
            iconPanel.Controls.AddRange(new Control[] { label4, _cmdIconSmallIconLabel, label5, _cmdIconLargeIconLabel, _cmdIconLargeIconAssignButton, _cmdIconLargeIconRemoveButton });
            icons.Controls.Add(_cmdIconCommandPanel2);
            icons.Controls.Add(iconPanel);
            _cmdIconCommandPanel2.SelectionChanged += (s, e) => ShowIcons();
            TabPage menu = new TabPage("Tools menu");
            Button add = new Button { Text = "Add command...", Dock = DockStyle.Bottom };
            add.Click += (s, e) => AddCommand();
            menu.Controls.Add(_menuCommands);
            menu.Controls.Add(add);
            tabs.TabPages.AddRange(new[] { keyboard, icons, menu });
            Button close = new Button { Text = "Close", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(tabs);
            Controls.Add(close);
            CancelButton = close;
        }

        /// <summary>Shows the icons of the command chosen in the icon tab.</summary>
        private void ShowIcons()
        {
            ICommand command = _cmdIconCommandPanel2.SelectedCommand;
            _cmdIconSmallIconLabel.Image = command?.SmallIcon?.ToBitmap();
            _cmdIconLargeIconLabel.Image = command?.LargeIcon?.ToBitmap();
        }

        private void AddCommand()
        {
            using (AddCommandDialog dialog = new AddCommandDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK && dialog.Command != null)
                    _menuCommands.Items.Add(dialog.Command.Name);
            }
        }
    }
}
