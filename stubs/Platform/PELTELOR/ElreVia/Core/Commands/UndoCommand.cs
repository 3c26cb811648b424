// Stand-in for the IDE platform: Edit > Undo ("undo"): undoes the last step of the primary project's undo manager.
using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{2E7A94C1-5D38-4B6F-A0E2-8C17D3F5B946}")]
    public class UndoCommand : MenuCommand
    {
        public override Guid Category => TypeGuidAttribute.FromType(typeof(EditCommandCategory)).Guid;

        public override string[] BatchCommand => new[] { "undo" };

        public override string Name => "Undo";

        public override string Description => "Undoes the last change of the project.";

        public override void ExecuteBatch(string[] arguments)
        {
            IProject project = SystemInstances.Engine.Projects.PrimaryProject;
            IUndoManager undo = project == null ? null : SystemInstances.ObjectMgr.GetUndoManager(project.Handle);
            if (undo == null || !undo.CanUndo)
                throw new InvalidOperationException("There is nothing to undo.");
            undo.Undo();
            SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Message("Undone.", Severity.Text));
        }
    }
}
