// Stand-in for the IDE platform: "File > New" ("project new NAME") creates an empty project in memory
// and makes it the primary project. "project new WIZARD NAME [LOCATION]" has the plug-ins' project
// wizard of that class name make it (as "project wizard" does). From the menu, a dialog lists the
// empty project and the wizards.
using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{5B7C2E11-94A3-4F0D-8C6E-1D2A3B4C5E61}")]
    public class NewProjectCommand : MenuCommand
    {
        public override Guid Category => TypeGuidAttribute.FromType(typeof(FileCommandCategory)).Guid;

        public override string[] BatchCommand => new[] { "project", "new" };

        public override string Name => "New project";

        public override string Description => "Creates an empty project.";

        /// <summary>The "New project" dialog: an empty project, or one of a plug-in's project wizard.</summary>
        public override string[] CreateBatchArguments() => ProjectWizardCommand.AskProject(Name, "Empty project");

        public override void ExecuteBatch(string[] arguments)
        {
            if (arguments == null)
                return;
            if (arguments.Length > 1)
            {
                new ProjectWizardCommand().ExecuteBatch(arguments);
                return;
            }
            if (arguments.Length != 1)
                throw new BatchTooManyArgumentsException(BatchCommand, arguments.Length, 1);
            IProject project = SystemInstances.Engine.Projects.CreateProject(Environment.CurrentDirectory, arguments[0], ProjectAttributes.Primary);
            SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Message("Project '" + project.Name + "' created.", Severity.Text));
        }
    }
}
