// Stand-in for the IDE platform: "object list" prints the objects of the primary project as a tree
// (the project tree of the window).
using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{2E8B5C31-7D4A-4F96-A0B1-C3D4E5F60783}")]
    public class ListObjectsCommand : BatchOnlyCommand
    {
        public override string[] BatchCommand => new[] { "object", "list" };

        public override string Name => "List objects";

        public override string Description => "Prints the objects of the primary project.";

        public override void ExecuteBatch(string[] arguments)
        {
            if (arguments.Length != 0)
                throw new BatchTooManyArgumentsException(BatchCommand, arguments.Length, 0);
            IProject project = SystemInstances.Engine.Projects.PrimaryProject;
            if (project == null)
                throw new InvalidOperationException("There is no project: create one first (project new NAME).");
            IObjectManager om = SystemInstances.ObjectMgr;
            foreach (Guid guid in om.GetAllObjects(project.Handle))
            {
                int nDepth = 0;
                IMetaObjectStub stub = om.GetMetaObjectStub(project.Handle, guid);
                for (Guid parent = stub.ParentObjectGuid; parent != Guid.Empty; parent = om.GetMetaObjectStub(project.Handle, parent).ParentObjectGuid)
                    nDepth++;
                SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Message(new string(' ', 2 * nDepth) + stub.Name + " (" + stub.ObjectType.Name + ")"
                    + Navigation.AbstractNavigatorFactory.Decorations(stub), Severity.Text));
            }
        }
    }
}
