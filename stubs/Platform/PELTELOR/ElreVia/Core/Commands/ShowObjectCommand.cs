// Stand-in for the IDE platform: "object show OBJECT" prints the texts of a POU or variable list.
using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.TextDocument;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{A6C1E3F8-2B49-4D07-9E5A-3F8B7C6D1E42}")]
    public class ShowObjectCommand : BatchOnlyCommand
    {
        public override string[] BatchCommand => new[] { "object", "show" };

        public override string Name => "Show object";

        public override string Description => "Prints the texts of a POU or variable list.";

        public override void ExecuteBatch(string[] arguments)
        {
            if (arguments.Length != 1)
                throw new ArgumentException("Give the object.");
            IMetaObject mo = SystemInstances.ObjectMgr.GetObjectToRead(SystemInstances.Engine.Projects.PrimaryProject.Handle, ObjectPaths.Find(arguments[0]));
            ILanguageModelProvider provider = mo.Object as ILanguageModelProvider;
            if (provider == null)
                throw new ArgumentException("'" + mo.Name + "' has no texts.");
            foreach (ITextDocument document in provider.GetSourceDocuments())
                for (int i = 0; i < document.LineCount; i++)
                    SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Message(document.GetLineText(i), Severity.Text));
            IStructuredLanguageModelProvider structured = mo.Object as IStructuredLanguageModelProvider;
            ILanguageModel model = structured?.GetStructuredLanguageModel(new LanguageModelBuilder(mo.ProjectHandle, mo.ObjectGuid));
            if (model != null)
                foreach (string stLine in model.ToString().Split('\n'))
                    SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Message(stLine, Severity.Text));
        }
    }
}
