// Stand-in for the IDE platform: "object settext OBJECT N TEXT" puts the text (a "\n" in it is a line
// break) into the N-th text of a language-model object (0: the declaration, 1: the implementation)
// and stores the change, as typing in its editor does; "object show OBJECT" prints its texts.
using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{7F2A9D64-0C3B-4E15-B8A7-91D6E5C4F203}")]
    public class SetObjectTextCommand : BatchOnlyCommand
    {
        public override string[] BatchCommand => new[] { "object", "settext" };

        public override string Name => "Set object text";

        public override string Description => "Sets a text of a POU or variable list.";

        public override void ExecuteBatch(string[] arguments)
        {
            if (arguments.Length != 3)
                throw new ArgumentException("Give the object, the number of its text and the text.");
            IMetaObject mo = SystemInstances.ObjectMgr.GetObjectToModify(SystemInstances.Engine.Projects.PrimaryProject.Handle, ObjectPaths.Find(arguments[0]));
            ILanguageModelProvider provider = mo.Object as ILanguageModelProvider;
            if (provider == null)
                throw new ArgumentException("'" + mo.Name + "' has no texts.");
            int n;
            if (!int.TryParse(arguments[1], out n) || n < 0 || n >= provider.GetSourceDocuments().Length)
                throw new ArgumentException("'" + mo.Name + "' has no text " + arguments[1] + ".");
            provider.GetSourceDocuments()[n].Text = arguments[2].Replace("\\n", "\n");
            SystemInstances.ObjectMgr.SetObject(mo, true, null);
        }
    }
}
