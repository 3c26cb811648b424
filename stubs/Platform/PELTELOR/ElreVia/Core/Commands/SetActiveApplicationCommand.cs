// Stand-in for the IDE platform: "Set active application" of the project tree (batch "project
// activeapplication OBJECT"): the object becomes the primary project's active application.
using System;
using System.Linq;
using System.Drawing;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{A71E3C95-2D48-4B60-8F1C-5E9D7B3A2C04}")]
    public class SetActiveApplicationCommand : IStandardCommand
    {
        public Guid Category => TypeGuidAttribute.FromType(typeof(FileCommandCategory)).Guid;

        public string[] BatchCommand => new[] { "project", "activeapplication" };

        public string Name => "Set active application";

        public string Description => "Makes the application the one that online commands and builds work on.";

        public string ToolTipText => Description;

        public Icon SmallIcon => null;

        public Icon LargeIcon => null;

        public bool Enabled => SystemInstances.Engine.Projects.PrimaryProject != null;

        public bool IsVisible(bool bContextMenu) => bContextMenu;

        public void AddedToUI()
        {
        }

        public void RemovedFromUI()
        {
        }

        /// <summary>The object selected in the project tree.</summary>
        public string[] CreateBatchArguments() => (SystemInstances.Engine.Projects.PrimaryProject as OpenProject)?.Selection.Take(1).Select(ObjectPaths.PathOf).ToArray() ?? new string[0];

        public void ExecuteBatch(string[] arguments)
        {
            if (arguments.Length != 1)
                throw new ArgumentException("Give the application object.");
            IProject project = SystemInstances.Engine.Projects.PrimaryProject;
            if (project == null)
                throw new InvalidOperationException("No project is open.");
            project.ActiveApplication = ObjectPaths.Find(arguments[0]);
            SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Message("Active application: " + arguments[0] + ".", Severity.Text));
        }
    }
}
