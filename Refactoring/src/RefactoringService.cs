using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Refactoring.Rename;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>
    /// Runs a rename: asks the new name when the operation has none, refuses a name that is taken,
    /// finds the cross references, asks whether the references beside the declaration are renamed
    /// too (unless configured not to ask), and changes each object: through the plug-in that
    /// supports its type, else in its own texts. A renamed POU or list object gets the new name too.
    /// The providers of dependent refactorings add what follows from the rename, performed after it.
    /// </summary>
    [TypeGuid("{9C4E2A71-3B58-4F06-8D19-E5A7C0B3F284}")]
    [SystemInterface("PELTELOR.ElreVia.Refactoring.IRefactoringService")]
    public class RefactoringService : IRefactoringService
    {
        private readonly RefactoringHelper _helper = new RefactoringHelper();

        private readonly ImplementationCollection<IProvideDependentRefactorings> _dependentProviders = new ImplementationCollection<IProvideDependentRefactorings>();

        public IRefactoringHelper Helper => _helper;

        public RefactoringOperationFactories Factories => Common.Factories;

        public RefactoringConfiguration Configuration => Common.Configuration;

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
            IList<ICrossReferenceNode> references = FindReferences(rename);
            if (references == null)
                return;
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

            // The refactorings that follow from this one (a cam renamed with its variable, ...).
            RefactoringCollectDependingRefactoringsEventArgs args = new RefactoringCollectDependingRefactoringsEventArgs(new[] { operation });
            foreach (IProvideDependentRefactorings provider in _dependentProviders)
                provider.ProvideDependentRefactorings(args);
            List<IRefactoringRenameOperation> dependents = args.Operation.Skip(1).Cast<IRefactoringRenameOperation>().ToList();
            // An object that a dependent refactoring renames as a whole gives its declarations anew from its name.
            HashSet<Guid> renamedObjects = new HashSet<Guid>(dependents.OfType<IRefactoringRenameObjectOperation>().Select(o => o.Signature.ObjectGuid));

            Perform(rename, references, renamedObjects);
            foreach (IRefactoringRenameOperation dependent in dependents)
            {
                IList<ICrossReferenceNode> dependentReferences = FindReferences(dependent);
                if (dependentReferences != null)
                    Perform(dependent, dependentReferences, renamedObjects);
            }
        }

        /// <summary>
        /// The cross references of the renamed name, declarations first; null when the name stays. A new
        /// name that is no identifier or that is taken is refused.
        /// </summary>
        private static IList<ICrossReferenceNode> FindReferences(IRefactoringRenameOperation rename)
        {
            if (!IsIdentifier(rename.NewName))
                throw new ArgumentException("'" + rename.NewName + "' is no identifier.");
            if (string.Equals(rename.NewName, rename.OldName, StringComparison.Ordinal))
                return null;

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

            return xref.FindReferences(pcc, sig, variable);
        }

        /// <summary>
        /// Changes each object at the cross references: through the plug-in that supports its type, else
        /// in its own texts; the objects that a dependent refactoring renames are left to it. A renamed
        /// POU or list object gets the new name too.
        /// </summary>
        private void Perform(IRefactoringRenameOperation rename, IList<ICrossReferenceNode> references, HashSet<Guid> renamedObjects)
        {
            _helper.CurrentRename = rename;
            try
            {
                RefactoringExecutionPerformerEventArgs e = new RefactoringExecutionPerformerEventArgs(new[] { rename });
                IObjectManager om = SystemInstances.ObjectMgr;
                int nProject = FindProject(rename.Signature.ObjectGuid);
                foreach (IGrouping<Guid, ICrossReferenceNode> group in references.GroupBy(r => r.AccessInfo.ObjectGuid))
                {
                    if (renamedObjects.Contains(group.Key))
                        continue;
                    IMetaObject mo = om.GetObjectToModify(nProject, group.Key);
                    ICrossRefCollection refs = new CrossRefCollection(group, rename);
                    ISupportExternalRefactoring supporter;
                    if (_helper.FindExternalRefactoringSupporterFor(rename.GetType(), mo.Object.GetType(), om.GetMetaObjectStub(nProject, group.Key).EmbeddedObjectTypes, out supporter))
                    {
                        if (!supporter.Perform(e, mo, refs))
                            throw new InvalidOperationException("'" + mo.Name + "' could not be changed.");
                    }
                    else if ((mo.Object as ISupportRefactoring)?.Supports(rename.GetType()) == true && mo.Object is ILanguageModelProvider)
                    {
                        foreach (PELTELOR.ElreVia.TextDocument.ITextDocument document in ((ILanguageModelProvider)mo.Object).GetSourceDocuments())
                            _helper.PerformRenameInText(refs, document, document);
                        // A body that offers its texts (networks) makes its source from them: the uses are renamed there.
                        if (mo.Object is IFindReplace2)
                            RenameInTexts((IFindReplace2)mo.Object, rename);
                    }
                    else
                        throw new InvalidOperationException("Nothing can rename in '" + mo.Name + "'.");
                    om.SetObject(mo, true, null);
                }
                if (rename.Variable == null && om.GetMetaObjectStub(nProject, rename.Signature.ObjectGuid).Name == rename.OldName)
                    om.RenameObject(nProject, rename.Signature.ObjectGuid, rename.NewName);
                SystemInstances.MessageService.Information(string.Format("Renamed '{0}' to '{1}' at {2} place(s).", ((AbstractRenameOperation)rename).QualifiedName, rename.NewName, references.Count));
            }
            finally
            {
                _helper.CurrentRename = null;
            }
        }

        /// <summary>Renames each whole word of the old name in the object's searchable texts, the last first.</summary>
        private static void RenameInTexts(IFindReplace2 texts, IRefactoringRenameOperation rename)
        {
            Func<string, int, bool> isWordChar = (st, i) => i >= 0 && i < st.Length && (char.IsLetterOrDigit(st[i]) || st[i] == '_');
            List<long> places = new List<long>();
            foreach (SearchableTextBlock block in texts.GetSearchableTextBlocks())
                for (int i = block.Text.IndexOf(rename.OldName, StringComparison.OrdinalIgnoreCase); i >= 0; i = block.Text.IndexOf(rename.OldName, i + 1, StringComparison.OrdinalIgnoreCase))
                    if (!isWordChar(block.Text, i - 1) && !isWordChar(block.Text, i + rename.OldName.Length))
                    {
                        bool bPerCharacter = block.PositionIds.Length == block.Text.Length;
                        places.Insert(0, PositionHelper.CombinePosition(block.PositionIds[bPerCharacter ? i : 0],
                            (short)(block.PositionOffsets[bPerCharacter ? i : 0] + (bPerCharacter ? 0 : i))));
                    }
            foreach (long lPosition in places)
                texts.Replace(lPosition, rename.OldName.Length, rename.NewName);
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
