// Stand-in for the IDE platform: the precompile check. When the editor of a language-model object
// opens, and whenever the object changes while an editor shows it, the identifiers of its
// implementation that nothing declares are reported as errors of the precompile category, at their
// first place; the object's earlier messages are removed.
using System;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.TextDocument;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    [TypeGuid("{9B2C4E61-3A7D-4F18-8C05-D6E1A2B3C4F7}")]
    [SystemInterface("PELTELOR.ElreVia.Core.LanguageModel.PrecompileCheck")]
    public class PrecompileCheck
    {
        private bool _bAttached;

        public PrecompileCheck()
        {
            Attach();
            if (!_bAttached)
                ComponentManager.Singleton.InstanceFactory.SystemInstanceCreated += (s, e) => Attach();
        }

        private void Attach()
        {
            if (_bAttached || !ComponentManager.Singleton.InstanceFactory.IsSystemInstanceAvailable(typeof(IObjectManager).FullName))
                return;
            _bAttached = true;
            SystemInstances.ObjectMgr.ObjectModified += (s, e) =>
            {
                if (SystemInstances.Engine.EditorManager.GetEditors(e.ProjectHandle, e.ObjectGuid).Length > 0)
                    Check(e.ProjectHandle, e.ObjectGuid);
            };
        }

        public static void Check(int nProject, Guid objectGuid)
        {
            IMessageStorage storage = SystemInstances.MessageStorage;
            IMetaObject mo = SystemInstances.ObjectMgr.GetObjectToRead(nProject, objectGuid);
            ILanguageModelProvider provider = mo?.Object as ILanguageModelProvider;
            if (storage == null || provider == null)
                return;
            storage.RemoveMessages(PrecompileMessageCategory.Instance, m => m.ProjectHandle == nProject && m.ObjectGuid == objectGuid);
            IPreCompileContext pcc;
            ISignature signature = SystemInstances.LanguageModelMgr.FindSignature(objectGuid, out pcc);
            if (signature == null || pcc == null)
                return;
            foreach (ITextDocument document in provider.GetSourceDocuments().Skip(1))
            {
                var tokens = new Scanner(document).Scan(false);
                foreach (IDeclarationInfo unknown in pcc.ParseForUnknownIdentifiers(document.Text, signature.OrgName, string.Empty))
                {
                    LexToken t = tokens.First(x => x.Kind == LexTokenKind.Identifier && Helpers.StrEqCI(x.Text, unknown.Name));
                    storage.AddMessage(PrecompileMessageCategory.Instance, new Message(string.Format("Identifier '{0}' not defined", unknown.Name), Severity.Error)
                    {
                        ProjectHandle = nProject,
                        ObjectGuid = objectGuid,
                        Position = t.LineId,
                        PositionOffset = (short)t.Column,
                        Length = (short)t.Text.Length,
                    });
                }
            }
        }
    }
}
