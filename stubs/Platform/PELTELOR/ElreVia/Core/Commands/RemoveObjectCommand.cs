// Stand-in for the IDE platform: "object remove OBJECT" deletes an object of the project with the
// objects below it, as deleting it in the project tree does.
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{1D6F8B20-E4A7-4C39-8B52-7E0C3A9F5D14}")]
    public class RemoveObjectCommand : BatchOnlyCommand
    {
        public override string[] BatchCommand => new[] { "object", "remove" };

        public override string Name => "Remove object";

        public override string Description => "Deletes an object of the project with the objects below it.";

        public override void ExecuteBatch(string[] arguments)
        {
            if (arguments.Length != 1)
                throw new System.ArgumentException("Give the object.");
            SystemInstances.ObjectMgr.RemoveObject(SystemInstances.Engine.Projects.PrimaryProject.Handle, ObjectPaths.Find(arguments[0]));
        }
    }
}
