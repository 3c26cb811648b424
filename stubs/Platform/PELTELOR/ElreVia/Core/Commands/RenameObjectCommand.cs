// Stand-in for the IDE platform: "object rename OBJECT NAME" gives an object of the project another
// name, as renaming it in the project tree does.
using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{C83E5A17-6D29-4B40-9F1E-2A7B8D04C6E5}")]
    public class RenameObjectCommand : BatchOnlyCommand
    {
        public override string[] BatchCommand => new[] { "object", "rename" };

        public override string Name => "Rename object";

        public override string Description => "Gives an object of the project another name.";

        public override void ExecuteBatch(string[] arguments)
        {
            if (arguments.Length != 2)
                throw new ArgumentException("Give the object and its new name.");
            int nProject = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            Guid guid = ObjectPaths.Find(arguments[0]);
            if (!SystemInstances.ObjectMgr.GetObjectToRead(nProject, guid).Object.CanRename)
                throw new ArgumentException("'" + arguments[0] + "' cannot be renamed.");
            SystemInstances.ObjectMgr.RenameObject(nProject, guid, arguments[1]);
        }
    }
}
