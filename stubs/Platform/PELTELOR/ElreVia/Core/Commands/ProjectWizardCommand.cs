// Stand-in for the IDE platform: "File > New project from wizard" (batch "project wizard WIZARD NAME
// [LOCATION]"): the plug-ins' project wizard of that class name makes the project NAME in LOCATION
// (the current folder unless named). From the menu, a dialog asks for the three (File > New's dialog).
// The wizards ask in dialogs: it needs the window.
using System;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{4E8B2D17-6C3A-4F95-B0D2-8A1E7C5F3B69}")]
    public class ProjectWizardCommand : MenuCommand
    {
        public override Guid Category => TypeGuidAttribute.FromType(typeof(FileCommandCategory)).Guid;

        public override string[] BatchCommand => new[] { "project", "wizard" };

        public override string Name => "New project from wizard";

        public override string Description => "Makes a project with a project wizard of the plug-ins.";

        private static string[] Wizards
        {
            get
            {
                ComponentManager cm = ComponentManager.Singleton;
                return cm.GetTypeGuids(typeof(IProjectWizard)).Select(g => cm.GetType(g).Name).OrderBy(n => n).ToArray();
            }
        }

        /// <summary>The wizard, the name and the folder as the user gives them; null when cancelled.</summary>
        public override string[] CreateBatchArguments() => AskProject(Name, null);

        /// <summary>
        /// The modal dialog of "File > New" and of this command: the templates (stEmpty first where
        /// given, then the plug-ins' wizards), the name and the folder. Gives the name alone for
        /// stEmpty, else the wizard, the name and the folder; null when cancelled.
        /// </summary>
        internal static string[] AskProject(string stTitle, string stEmpty)
        {
            using (Form form = new Form { Text = stTitle, Width = 420, Height = 260, StartPosition = FormStartPosition.CenterParent, FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false })
            {
                ListBox templates = new ListBox { Name = "_templates", Dock = DockStyle.Fill };
                if (stEmpty != null)
                    templates.Items.Add(stEmpty);
                templates.Items.AddRange(Wizards);
                TextBox name = new TextBox { Name = "_name", Dock = DockStyle.Bottom, Text = "Project" + (SystemInstances.Engine.Projects.Projects.Length + 1) };
                TextBox folder = new TextBox { Name = "_folder", Dock = DockStyle.Bottom, Text = Environment.CurrentDirectory };
                templates.SelectedIndexChanged += (s, e) => folder.Enabled = (string)templates.SelectedItem != stEmpty;
                if (templates.Items.Count > 0)
                    templates.SelectedIndex = 0;
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
                form.Controls.AddRange(new Control[] { templates, name, folder, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (form.ShowDialog(SystemInstances.FrameForm) != DialogResult.OK || templates.SelectedItem == null)
                    return null;
                if ((string)templates.SelectedItem == stEmpty)
                    return new[] { name.Text };
                return new[] { (string)templates.SelectedItem, name.Text, folder.Text };
            }
        }

        public override void ExecuteBatch(string[] arguments)
        {
            if (arguments == null)
                return;
            ComponentManager cm = ComponentManager.Singleton;
            string[] wizards = Wizards;
            if (arguments.Length < 2)
                throw new BatchTooFewArgumentsException(BatchCommand, arguments.Length, 2);
            if (arguments.Length > 3)
                throw new BatchTooManyArgumentsException(BatchCommand, arguments.Length, 3);
            if (SystemInstances.Engine.Frame == null)
                throw new BatchInteractiveException(BatchCommand);
            Guid wizardGuid = cm.GetTypeGuids(typeof(IProjectWizard)).FirstOrDefault(g => string.Equals(cm.GetType(g).Name, arguments[0], StringComparison.OrdinalIgnoreCase));
            if (wizardGuid == Guid.Empty)
                throw new ArgumentException("No project wizard is named '" + arguments[0] + "': " + string.Join(", ", wizards) + ".");
            IProject project = cm.CreateInstance<IProjectWizard>(wizardGuid).Execute(arguments[1], arguments.Length > 2 ? arguments[2] : Environment.CurrentDirectory);
            if (project != null)
                SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Messages.Message("Project '" + project.Name + "' made by " + arguments[0] + ".", Severity.Text));
        }
    }
}
