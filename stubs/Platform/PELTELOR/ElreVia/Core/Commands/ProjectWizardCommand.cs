// Stand-in for the IDE platform: "File > New project from wizard" (batch "project wizard WIZARD NAME
// [LOCATION]"): the plug-ins' project wizard of that class name makes the project NAME in LOCATION
// (the current folder unless named).
using System;
using System.Linq;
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

        public override void ExecuteBatch(string[] arguments)
        {
            ComponentManager cm = ComponentManager.Singleton;
            string[] wizards = cm.GetTypeGuids(typeof(IProjectWizard)).Select(g => cm.GetType(g).Name).OrderBy(n => n).ToArray();
            if (arguments.Length < 2)
                throw new BatchTooFewArgumentsException(BatchCommand, arguments.Length, 2);
            if (arguments.Length > 3)
                throw new BatchTooManyArgumentsException(BatchCommand, arguments.Length, 3);
            Guid wizardGuid = cm.GetTypeGuids(typeof(IProjectWizard)).FirstOrDefault(g => string.Equals(cm.GetType(g).Name, arguments[0], StringComparison.OrdinalIgnoreCase));
            if (wizardGuid == Guid.Empty)
                throw new ArgumentException("No project wizard is named '" + arguments[0] + "': " + string.Join(", ", wizards) + ".");
            IProject project = cm.CreateInstance<IProjectWizard>(wizardGuid).Execute(arguments[1], arguments.Length > 2 ? arguments[2] : Environment.CurrentDirectory);
            if (project != null)
                SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Message("Project '" + project.Name + "' made by " + arguments[0] + ".", Severity.Text));
        }
    }
}
