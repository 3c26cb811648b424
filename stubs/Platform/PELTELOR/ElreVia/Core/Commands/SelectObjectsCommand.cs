// Stand-in for the IDE platform: "object select [OBJECT...]" selects objects of the project as a click
// in the project tree does (no object: none), for the commands that act on the selection.
using System;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{5B0E7C2A-91D4-4F3B-8A26-C4E0F19D7B35}")]
    public class SelectObjectsCommand : BatchOnlyCommand
    {
        public override string[] BatchCommand => new[] { "object", "select" };

        public override string Name => "Select objects";

        public override string Description => "Selects objects of the project, as the project tree does.";

        public override void ExecuteBatch(string[] arguments)
        {
            Select(arguments.Select(ObjectPaths.Find).ToArray());
        }

        public static void Select(Guid[] objectGuids)
        {
            OpenProject project = SystemInstances.Engine.Projects.PrimaryProject as OpenProject;
            if (project == null)
                return;
            project.Selection.Clear();
            project.Selection.AddRange(objectGuids);
        }
    }
}
