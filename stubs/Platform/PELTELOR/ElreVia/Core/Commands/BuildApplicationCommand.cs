// Stand-in for the IDE platform: "Build > Build" (batch "build application APP") compiles an
// application of the primary project (see CompileContext) and makes it the active one; it tells the
// application's compiler defines. The menu builds the active application (the project's only one
// while none is active).
using System;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{6B1E9D47-2C8A-4F53-B0E6-91D7A3C45F28}")]
    public class BuildApplicationCommand : MenuCommand
    {
        public override Guid Category => new Guid("{8F1C3D5E-6B27-4A90-9D4E-2C7A5B3F1E86}");

        public override string[] BatchCommand => new[] { "build", "application" };

        public override string Name => "Build";

        public override string Description => "Compiles the active application of the project.";

        public override string[] CreateBatchArguments()
        {
            IProject project = SystemInstances.Engine.Projects.PrimaryProject;
            if (project == null)
                throw new InvalidOperationException("There is no project: create one first (File > New project).");
            Guid[] apps = SystemInstances.ObjectMgr.GetAllObjects(project.Handle).Where(g => LanguageModelManager.IsApplication(SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, g))).ToArray();
            Guid app = apps.Contains(project.ActiveApplication) ? project.ActiveApplication : apps.Length == 1 ? apps[0] : Guid.Empty;
            if (app == Guid.Empty)
                throw new InvalidOperationException(apps.Length == 0 ? "The project has no application." : "Set the active application first (its context menu in the project tree: Set active application).");
            return new[] { ObjectPaths.PathOf(app) };
        }

        public override void ExecuteBatch(string[] arguments)
        {
            if (arguments.Length != 1)
                throw new ArgumentException("Give the application.");
            IProject project = SystemInstances.Engine.Projects.PrimaryProject;
            if (project == null)
                throw new InvalidOperationException("There is no project: create one first (project new NAME).");
            Guid app = ObjectPaths.Find(arguments[0]);
            if (!LanguageModelManager.IsApplication(SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, app)))
                throw new ArgumentException("'" + arguments[0] + "' is no application.");
            project.ActiveApplication = app;
            CompileContext context = (CompileContext)((LanguageModelManager)SystemInstances.LanguageModelMgr).Compile(app);
            // the application's compiler defines (its build property), as the compile took them
            string stDefines = (SystemInstances.ObjectMgr.GetObjectToRead(project.Handle, app).GetProperty(TypeGuidAttribute.FromObject(new BuildProperty()).Guid) as IBuildProperty)?.CompilerDefines;
            SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Message(
                "Compiled " + context.Count + " objects of '" + arguments[0] + "'" + (string.IsNullOrEmpty(stDefines) ? "" : " (compiler defines: " + stDefines + ")") + ".", Severity.Text));
        }
    }
}
