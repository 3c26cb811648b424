/*
 * Runs the composer's generation over the primary project, from the menu or through the batch
 * command "generate". ExecuteBatch accepts no arguments and requires a project, runs
 * GenerationRun.Generate with a fresh MessageLogger, and then posts a one-line result message; on
 * failure that message gives the logger's error count.
 */
using System;
using System.Drawing;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.Composer
{
    /// <summary>"Generate" (menu Build, batch "generate"): runs the composer's generators over the primary project.</summary>
    [TypeGuid("{C3A95E71-8D24-4B6F-9A10-E2F74D5B3C68}")]
    public class GenerateCommand : IStandardCommand
    {
        public Guid Category => new Guid("{8F1C3D5E-6B27-4A90-9D4E-2C7A5B3F1E86}");

        public string[] BatchCommand => new[] { "generate" };

        public string Name => "Generate code";

        public string Description => "Runs the application composer's generators over the project.";

        public string ToolTipText => Description;

        public Icon SmallIcon => null;

        public Icon LargeIcon => null;

        /// <summary>
        /// The command is enabled only while a primary project exists.
        /// </summary>
        public bool Enabled => SystemInstances.Engine.Projects.PrimaryProject != null;

        /// <summary>
        /// Shown in the ordinary menus but never in a context menu.
        /// </summary>
        public bool IsVisible(bool bContextMenu) => !bContextMenu;

        public void AddedToUI()
        {
        }

        public void RemovedFromUI()
        {
        }

        public string[] CreateBatchArguments() => new string[0];

        public void ExecuteBatch(string[] arguments)
        {
            // Any argument is rejected, which matches the empty list that CreateBatchArguments
            // produces.
            if (arguments.Length != 0)
                throw new BatchTooManyArgumentsException(BatchCommand, arguments.Length, 0);
            IProject project = SystemInstances.Engine.Projects.PrimaryProject;
            if (project == null)
                throw new InvalidOperationException("There is no project: create one first (project new NAME).");
            MessageLogger logger = new MessageLogger();
            // A new logger for each run keeps errors from earlier runs out of the count in the
            // message.
            bool bOk = GenerationRun.Generate(project.Handle, logger);
            SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Message(
                bOk ? "Generation done." : "Generation failed: " + logger.Errors + " errors.", Severity.Text));
        }
    }
}
