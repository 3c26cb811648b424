using System;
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
    /// Edit > Copy objects ("object copy OBJECT..."): the copy stream of the objects (each once, with all
    /// below them) of the project's structured view, kept for "Paste objects". In the window: the object
    /// selected in the project tree.
    /// </summary>
    [TypeGuid("{1F70A431-71E8-4FDC-817A-01677178DA93}")]
    public class CopyObjectsCommand : MenuCommand
    {
        /// <summary>The copy stream of the objects copied last; null before the first copy.</summary>
        internal static byte[] Copied;

        public override Guid Category => TypeGuidAttribute.FromType(typeof(EditCommandCategory)).Guid;

        public override string[] BatchCommand => new[] { "object", "copy" };

        public override string Name => "Copy objects";

        public override string Description => "Copies objects of the project, with all below them.";

        public override string[] CreateBatchArguments()
        {
            Guid selected = SelectedObject();
            if (selected == Guid.Empty)
                throw new InvalidOperationException("Select the object to copy in the project tree.");
            return new[] { ObjectPaths.PathOf(selected) };
        }

        public override void ExecuteBatch(string[] arguments)
        {
            if (arguments.Length == 0)
                throw new BatchTooFewArgumentsException(BatchCommand, arguments.Length, 1);
            int nProject = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            IStructuredView view = SystemInstances.ObjectMgr.GetStructuredView(nProject, ProjectNavigator.FactoryGuid);
            ISVObjectStreamEntry[] entries = arguments.Select(st => (ISVObjectStreamEntry)new SVObjectStreamEntry(SystemInstances.ObjectMgr.GetObjectToRead(nProject, ObjectPaths.Find(st))))
                .Distinct(SVObjectStreamEntryComparer.Singleton).ToArray();
            using (MemoryStream stream = new MemoryStream())
            {
                view.CopyToStream(entries.Select(e => view.GetNode(e.MetaObject.ObjectGuid)).ToArray(), stream, true);
                Copied = stream.ToArray();
            }
            SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Message("Copied " + string.Join(", ", entries.Select(e => "'" + e.MetaObject.Name + "'")) + ".", Severity.Text));
        }

        /// <summary>The object selected in the window's project tree; Guid.Empty for none.</summary>
        internal static Guid SelectedObject()
        {
            object tag = (SystemInstances.Engine.Frame as Frame)?.ProjectTree.SelectedNode?.Tag;
            return tag is Guid ? (Guid)tag : Guid.Empty;
        }
    }
}
