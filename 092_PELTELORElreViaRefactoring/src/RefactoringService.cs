using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Refactoring.Rename;

namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>
    /// Runs a rename: asks the new name when the operation has none, refuses a name that is taken,
    /// finds the cross references, asks whether the references beside the declaration are renamed
    /// too (unless configured not to ask), and changes each object: through the plug-in that
    /// supports its type, else in its own texts. A renamed POU or list object gets the new name too.
    /// </summary>
    [TypeGuid("{9C4E2A71-3B58-4F06-8D19-E5A7C0B3F284}")]
    [SystemInterface("PELTELOR.ElreVia.Refactoring.IRefactoringService")]
    public class RefactoringService : IRefactoringService
    {
        private readonly RefactoringHelper _helper = new RefactoringHelper();

        public IRefactoringHelper Helper => _helper;

        public RefactoringConfiguration Configuration => Common.Configuration;

        public RefactoringOperationFactories Factories => Common.Factories;

        /// <summary>None: no plug-in in the tree renames variables automatically, so editors rename without it.</summary>
        public IAutomaticRefactoringHelper2 AutomaticRefactoringHelper => null;

        /// <summary>Asks the user for the new name; null when cancelled.</summary>
        public static Func<IRefactoringRenameOperation, string> AskNewName = op =>
        {
            using (RenameDialog dialog = new RenameDialog(op.OldName))
                return dialog.ShowDialog(SystemInstances.FrameForm) == DialogResult.OK ? dialog.NewName : null;
        };

        /// <summary>Asks whether the other references are renamed too: Yes, No (declaration only) or Cancel.</summary>
        public static Func<string, DialogResult> AskAutomaticRename = stMessage =>
        {
            using (QueryAutomaticRenameDialog dialog = new QueryAutomaticRenameDialog { Message = stMessage })
                return dialog.ShowDialog(SystemInstances.FrameForm);
        };

        private static bool IsIdentifier(string st) => !string.IsNullOrEmpty(st) && (char.IsLetter(st[0]) || st[0] == '_') && st.All(c => char.IsLetterOrDigit(c) || c == '_');

        public void PerformRefactoring(IRefactoringOperation operation, object context)
        {
            IRefactoringRenameOperation rename = operation as IRefactoringRenameOperation;
            if (rename == null)
                throw new NotSupportedException("Only renames are supported: " + operation);
            if (rename.NewName == null)
            {
                rename.NewName = AskNewName(rename);
                if (rename.NewName == null)
                    return;
            }
            if (!IsIdentifier(rename.NewName))
                throw new ArgumentException("'" + rename.NewName + "' is no identifier.");
            if (string.Equals(rename.NewName, rename.OldName, StringComparison.Ordinal))
                return;

            IPreCompileContext pcc;
            ISignature sig = Common.LMM.FindSignature(rename.Signature.ObjectGuid, out pcc);
            if (sig == null)
                throw new InvalidOperationException("The language model does not know '" + rename.Signature.OrgName + "'.");
            pcc = Common.LMM.GetPrecompileContext(pcc.ApplicationGuid);
            sig = pcc.AllSignatures.First(s => s.ObjectGuid == rename.Signature.ObjectGuid && string.Equals(s.OrgName, rename.Signature.OrgName, StringComparison.OrdinalIgnoreCase));
            IVariable variable = rename.Variable == null ? null : sig[rename.Variable.OrgName];
            ICrossReferenceService xref = Common.CrossReferences;

            // A name that is taken in the same scope would make the references stand for the other one.
            IVariable taken = variable != null ? sig[rename.NewName] : null;
            if (taken != null)
                throw new UnresolvableShadowingConflictException("'" + sig.OrgName + "' already declares '" + taken.OrgName + "'.", xref.FindReferences(pcc, sig, taken).First());
            ISignature takenSig = variable == null ? pcc.FindSignature(rename.NewName).FirstOrDefault() : null;
            if (takenSig != null)
                throw new UnresolvableShadowingConflictException("'" + takenSig.OrgName + "' is already declared.", xref.FindReferences(pcc, takenSig, null).FirstOrDefault());

            IList<ICrossReferenceNode> references = xref.FindReferences(pcc, sig, variable);
            List<ICrossReferenceNode> others = references.Where(r => r.AccessInfo.Access != AccessFlag.Declaration).ToList();
            if (others.Count > 0 && Common.Configuration.AskBeforeAutomaticRename)
            {
                string stMessage = string.Format("Rename the {0} use(s) of '{1}' in {2} object(s) to '{3}' as well?", others.Count,
                    ((AbstractRenameOperation)rename).QualifiedName, others.Select(r => r.AccessInfo.ObjectGuid).Distinct().Count(), rename.NewName);
                DialogResult answer = AskAutomaticRename(stMessage);
                if (answer == DialogResult.Cancel)
                    return;
                if (answer == DialogResult.No)
                    references = references.Where(r => r.AccessInfo.Access == AccessFlag.Declaration).ToList();
            }

            // The plug-ins add the renames that this one makes necessary; they run after it.
            RefactoringCollectDependingRefactoringsEventArgs dependent = new RefactoringCollectDependingRefactoringsEventArgs(new[] { operation });
            ComponentManager cm = ComponentManager.Singleton;
            foreach (Guid guid in cm.GetTypeGuids(typeof(IProvideDependentRefactorings)))
                cm.CreateInstance<IProvideDependentRefactorings>(guid).ProvideDependentRefactorings(dependent);

            _helper.CurrentRename = rename;
            try
            {
                RefactoringExecutionPerformerEventArgs e = new RefactoringExecutionPerformerEventArgs(new[] { operation });
                IObjectManager om = SystemInstances.ObjectMgr;
                int nProject = FindProject(sig.ObjectGuid);
                foreach (IGrouping<Guid, ICrossReferenceNode> group in references.GroupBy(r => r.AccessInfo.ObjectGuid))
                {
                    IMetaObject mo = om.GetObjectToModify(nProject, group.Key);
                    ICrossRefCollection refs = new CrossRefCollection(group, operation);
                    ISupportExternalRefactoring supporter;
                    if (_helper.FindExternalRefactoringSupporterFor(operation.GetType(), mo.Object.GetType(), om.GetMetaObjectStub(nProject, group.Key).EmbeddedObjectTypes, out supporter))
                    {
                        if (!supporter.Perform(e, mo, refs))
                            throw new InvalidOperationException("'" + mo.Name + "' could not be changed.");
                    }
                    else if ((mo.Object as ISupportRefactoring)?.Supports(operation.GetType()) == true && mo.Object is ILanguageModelProvider)
                    {
                        foreach (PELTELOR.ElreVia.TextDocument.ITextDocument document in ((ILanguageModelProvider)mo.Object).GetSourceDocuments())
                            _helper.PerformRenameInText(refs, document, document);
                    }
                    else
                        throw new InvalidOperationException("Nothing can rename in '" + mo.Name + "'.");
                    om.SetObject(mo, true, null);
                }
                if (variable == null && om.GetMetaObjectStub(nProject, sig.ObjectGuid).Name == rename.OldName)
                    om.RenameObject(nProject, sig.ObjectGuid, rename.NewName);
                SystemInstances.MessageService.Information(string.Format("Renamed '{0}' to '{1}' at {2} place(s).", ((AbstractRenameOperation)rename).QualifiedName, rename.NewName, references.Count));
            }
            finally
            {
                _helper.CurrentRename = null;
            }
            foreach (IRefactoringOperation next in dependent.Operation.Skip(1))
                PerformRefactoring(next, context);
        }

        private static int FindProject(Guid objectGuid)
        {
            foreach (IProject project in SystemInstances.Engine.Projects.Projects)
                if (SystemInstances.ObjectMgr.ExistsObject(project.Handle, objectGuid))
                    return project.Handle;
            throw new ArgumentException("No project holds the object " + objectGuid.ToString("B") + ".");
        }
    }
}
