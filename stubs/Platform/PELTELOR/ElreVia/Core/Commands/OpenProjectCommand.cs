// Stand-in for the IDE platform: "project open FILE" opens a project file (the first one open is the primary project).
using System;
using System.IO;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{D84A1F3C-6E29-4B07-9A5D-2C8E7F1B3A64}")]
    public class OpenProjectCommand : BatchOnlyCommand
    {
        public override string[] BatchCommand => new[] { "project", "open" };

        public override string Name => "Open project";

        public override string Description => "Opens a project file.";

        public override void ExecuteBatch(string[] arguments)
        {
            if (arguments.Length != 1)
                throw new BatchTooManyArgumentsException(BatchCommand, arguments.Length, 1);
            IProject project = SystemInstances.Engine.Projects.OpenProject(Path.GetFullPath(arguments[0]), new Guid[0]);
            SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Message("Project '" + project.Name + "' opened.", Severity.Text));
        }
    }
}
