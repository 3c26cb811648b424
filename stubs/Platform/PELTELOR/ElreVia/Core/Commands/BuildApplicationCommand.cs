// Stand-in for the IDE platform: "build application APP" compiles an application of the primary
// project (see CompileContext) and makes it the active one; it tells the application's compiler
// defines.
using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{6B1E9D47-2C8A-4F53-B0E6-91D7A3C45F28}")]
    public class BuildApplicationCommand : BatchOnlyCommand
    {
        public override Guid Category => new Guid("{8F1C3D5E-6B27-4A90-9D4E-2C7A5B3F1E86}");

        public override string[] BatchCommand => new[] { "build", "application" };

        public override string Name => "Build application";

        public override string Description => "Compiles an application of the project.";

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
