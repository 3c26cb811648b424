/*
 * Pastes the byte snapshot kept by CopyObjectsCommand into the primary project through its
 * structured view. The optional argument names the destination object. The view restores the
 * objects and fills a list of pasted entries. Their new guids are reported as paths and used to
 * select the first one in the project tree.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Views;

namespace PELTELOR.ElreVia.ObjectCommands
{
    /// <summary>
    /// Edit > Paste objects ("object paste [OBJECT]"): adds copies of the objects copied last below the
    /// object (none: at the top of the project) and lists the pasted objects. In the window: below the
    /// object selected in the project tree; the first pasted object is selected then.
    /// </summary>
    [TypeGuid("{6EA1EE6E-2239-4C2C-B378-E855863B2230}")]
    public class PasteObjectsCommand : MenuCommand
    {
        public override Guid Category => TypeGuidAttribute.FromType(typeof(EditCommandCategory)).Guid;

        public override string[] BatchCommand => new[] { "object", "paste" };

        public override string Name => "Paste objects";

        public override string Description => "Pastes the objects copied last below an object.";

        /// <summary>
        /// Tied to the copy command's shared buffer, so nothing can be pasted until a copy has
        /// stored its bytes.
        /// </summary>
        public override bool Enabled => CopyObjectsCommand.Copied != null;

        public override string[] CreateBatchArguments()
        {
            Guid selected = CopyObjectsCommand.SelectedObject();
            // The selection becomes the single argument, which ExecuteBatch resolves back to a
            // guid with ObjectPaths.Find.
            return selected == Guid.Empty ? new string[0] : new[] { ObjectPaths.PathOf(selected) };
        }

        public override void ExecuteBatch(string[] arguments)
        {
            if (arguments.Length > 1)
                throw new BatchTooManyArgumentsException(BatchCommand, arguments.Length, 1);
            if (CopyObjectsCommand.Copied == null)
                throw new InvalidOperationException("Nothing is copied: copy objects first (object copy OBJECT).");
            int nProject = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            IStructuredView view = SystemInstances.ObjectMgr.GetStructuredView(nProject, ProjectNavigator.FactoryGuid);
            // With no argument the destination stays null, which the view takes as the top of the
            // project.
            ISVNode destination = arguments.Length == 1 ? view.GetNode(ObjectPaths.Find(arguments[0])) : null;
            ArrayList pasted = new ArrayList();
            using (MemoryStream stream = new MemoryStream(CopyObjectsCommand.Copied))
                view.PasteFromStream(destination, stream, pasted, null);
            // Only the new guids are kept; the entries also hold the old guid, the name and the
            // object.
            Guid[] guids = pasted.Cast<IPastedObject>().Select(p => p.ObjectGuid).ToArray();
            SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Message("Pasted " + (arguments.Length == 1 ? "below '" + arguments[0] + "'" : "at the top") + ": "
                + string.Join(", ", guids.Select(g => "'" + ObjectPaths.PathOf(g) + "'")) + ".", Severity.Text));
            System.Windows.Forms.TreeView tree = (SystemInstances.Engine.Frame as Frame)?.ProjectTree;
            if (tree != null && guids.Length > 0)
                tree.SelectedNode = tree.Nodes.Find(guids[0].ToString(), true).FirstOrDefault();
        }
    }
}
