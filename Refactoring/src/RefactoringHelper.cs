/*
 * Applies the running rename to document text and finds plug-ins that support refactoring of other
 * object kinds. CurrentRename must be set before PerformRenameInText, which takes the old and new
 * names from it.
 */
using System;
using System.Linq;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.TextDocument;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.Refactoring
{
    class RefactoringHelper : IRefactoringHelper
    {
        private readonly ImplementationCollection<ISupportExternalRefactoring> _supporters = new ImplementationCollection<ISupportExternalRefactoring>();

        /// <summary>The rename that runs now (its new name is written at the cross references).</summary>
        internal IRefactoringRenameOperation CurrentRename { get; set; }

        public bool PerformRenameInText(ICrossRefCollection crossReferences, ITextDocument source, ITextDocument target)
        {
            if (CurrentRename == null)
                throw new InvalidOperationException("No rename runs.");
            bool bChanged = false;
            // From the end of the text to its start, so each replacement leaves the offsets before it.
            foreach (ISourcePosition pos in crossReferences.Select(x => x.AccessInfo.Position).OrderByDescending(p => p.Position))
            {
                long nLineId;
                short nOffset;
                // The position packs a line id and an offset within that line; the line's current
                // index is then looked up by that id.
                PositionHelper.SplitPosition(pos.Position, out nLineId, out nOffset);
                int nLine = source.FindLineById(nLineId);
                // Cross references on lines that the source no longer has are skipped.
                if (nLine < 0)
                    continue;
                int nStart = source.GetLineStartOffset(nLine) + nOffset;
                // Only spans whose source text equals the old name, ignoring case, are replaced;
                // for example 'counter' matches an OldName of 'Counter'. Offsets come from source
                // but the edits go to target, so both must hold the same text where the
                // replacements fall.
                if (!string.Equals(source.GetText(nStart, pos.Length), CurrentRename.OldName, StringComparison.OrdinalIgnoreCase))
                    continue;
                target.Remove(nStart, pos.Length);
                target.Insert(nStart, CurrentRename.NewName);
                bChanged = true;
            }
            return bChanged;
        }

        public bool FindExternalRefactoringSupporterFor(Type operation, Type objectType, Type[] embeddedObjectTypes, out ISupportExternalRefactoring supporter)
        {
            // When several supporters accept the same operation and types, the first one in the
            // collection is used.
            supporter = _supporters.FirstOrDefault(s => s.Supports(operation, objectType, embeddedObjectTypes));
            return supporter != null;
        }
    }
}
