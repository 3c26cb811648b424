// Stand-in for the IDE platform: "File > New project from wizard" (batch "project wizard WIZARD NAME
// [LOCATION]"): the plug-ins' project wizard of that class name makes the project NAME in LOCATION
// (the current folder unless named). From the menu, a dialog asks for the three.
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
        public override string[] CreateBatchArguments()
        {
            using (Form form = new Form { Text = Name, Width = 420, Height = 170, StartPosition = FormStartPosition.CenterParent })
            {
                ComboBox wizard = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
                wizard.Items.AddRange(Wizards);
                if (wizard.Items.Count > 0)
                    wizard.SelectedIndex = 0;
                TextBox name = new TextBox { Dock = DockStyle.Top, Text = "Project" + (SystemInstances.Engine.Projects.Projects.Length + 1) };
                TextBox folder = new TextBox { Dock = DockStyle.Top, Text = Environment.CurrentDirectory };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                form.Controls.AddRange(new Control[] { folder, name, wizard, ok });
                form.AcceptButton = ok;
                if (form.ShowDialog(SystemInstances.FrameForm) != DialogResult.OK || wizard.SelectedItem == null)
                    return null;
                return new[] { (string)wizard.SelectedItem, name.Text, folder.Text };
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
            Guid wizardGuid = cm.GetTypeGuids(typeof(IProjectWizard)).FirstOrDefault(g => string.Equals(cm.GetType(g).Name, arguments[0], StringComparison.OrdinalIgnoreCase));
            if (wizardGuid == Guid.Empty)
                throw new ArgumentException("No project wizard is named '" + arguments[0] + "': " + string.Join(", ", wizards) + ".");
            IProject project = cm.CreateInstance<IProjectWizard>(wizardGuid).Execute(arguments[1], arguments.Length > 2 ? arguments[2] : Environment.CurrentDirectory);
            if (project != null)
                SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Messages.Message("Project '" + project.Name + "' made by " + arguments[0] + ".", Severity.Text));
        }
    }
}
