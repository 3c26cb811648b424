using System;
using System.Diagnostics;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.LanguageModelUtilities;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Refactoring;
using PELTELOR.ElreVia.ApplicationObject;

namespace PELTELOR.ElreVia.TraceObject
{
    [TypeGuid("{236C06C9-1A57-4DAE-9C94-C6F240CD3BD9}")]
    class TraceRefactoring : ISupportExternalRefactoring
    {
        #region ISupportExternalRefactoring Members

        public bool Supports(Type operation, Type objectType, Type[] embeddedObjectTypes)
        {
            // Only rename operations are claimed here. Perform ignores every other operation kind.
            return objectType == typeof(TraceObject) &&
                (typeof(IRefactoringRenameSignatureOperation).IsAssignableFrom(operation) ||
                 typeof(IRefactoringRenameVariableOperation).IsAssignableFrom(operation) ||
                 typeof(IRefactoringRenamePropertyOperation).IsAssignableFrom(operation));
        }

        public bool Perform(RefactoringExecutionPerformerEventArgs refactoringEvent, IMetaObject mo, ICrossRefCollection crossReferences)
        {
            foreach (var o in refactoringEvent.Operation.OfType<IRefactoringRenameOperation>())
            {
                if (
                        o is IRefactoringRenameVariableOperation ||
                        o is IRefactoringRenameSignatureOperation ||
                        o is IRefactoringRenamePropertyOperation
                   )
                {
                    // Postpone renaming all xrefs in the trace (which are in the trace itself
                    // as plain text or found via the additional xrefs)
                    // for now if the object that changed is the trace itself.
                    // The trace itself is also part of xrefs collection, but for the case that
                    // we export the trace as text, we determine a lot of xrefs but where not
                    // part of the original pou pool.
                    // On import all those xrefs to renamed objects would look here again,
                    // since the export/import other than the delete and add case does not
                    // rename those the rename sign/var event won't rename those in the
                    // imported trace as they were maybe found via xref in the trace.
                    // For the moment we skip it.
                    if (o.Signature.ObjectGuid == mo.ObjectGuid)
                        continue;

                    // For each additional xref we try to construct its new text by
                    // retrieving the text where the element occurs.
                    // Then we change it there and set that as the new text.
                    foreach (var xr in crossReferences)
                    {
                        // The first reference that cannot be renamed stops processing and reports
                        // failure. Renames already applied to earlier references stay in the
                        // object.
                        if (!RenameTraceXRef(mo, xr, o.OldName, o.NewName))
                            return false;
                    }
                }
            }
            return true;
        }

        private bool RenameTraceXRef(IMetaObject mo, ICrossReferenceNode crn, string stOldName, string stNewName)
        {
            Debug.Assert(mo != default(IMetaObject) && mo.IsToModify);

            var pos = crn.AccessInfo.Position;
            int nVar;
            InputPosition ip;
            short nOffset;
            // The stored position packs the variable index, input field and character offset into
            // one value. A value that does not decode aborts the whole refactoring for this trace.
            if (!TraceObject.DecodePosition(pos.Position, out nVar, out ip, out nOffset))
                return false; ;

            var to = ((TraceObject)mo.Object);
            var tr = to.Record;
            var nVariables = tr.VariableList.Count;

            Func<String> getExp;
            Action<String> setExp;
            
            // Index -1 marks the trigger and condition fields. Any other pairing of index and
            // field, or an index past the current variable count, means the trace changed since
            // the reference was recorded, so nothing is written.
            if (nVar == -1 && ip == InputPosition.Trigger)
            {
                getExp = () => tr.stTriggerVariable; setExp = (s) => { tr.stTriggerVariable = s; };
            }
            else if (nVar == -1 && ip == InputPosition.Condition)
            {
                getExp = () => tr.stCondition; setExp = (s) => { tr.stCondition = s; };
            }
            else if (0 <= nVar && nVar < nVariables && ip == InputPosition.Variable)
            {
                // The lambdas capture nVar and tr, so the read and the write always address the
                // same list entry.
                getExp = () => tr.VariableList[nVar].stVariableName; setExp = (s) => { tr.VariableList[nVar].stVariableName = s; };
            }
            else
                return false;

            return RenameXRef(getExp, setExp, nOffset, pos.Length, stOldName, stNewName);
        }

        private static bool RenameXRef(Func<String> get, Action<String> set, short nOffset, short nLength, string stOldName, string stNewName)
        {
            var st = get();
            // Search from the recorded offset rather than from the start, so an earlier occurrence
            // of the old name in the same expression is not replaced. The offset is where the
            // cross-reference was found when it was recorded, and the name is expected at or after
            // it.
            var i = st.IndexOf(stOldName, nOffset, StringComparison.Ordinal);
            if (i == -1)
                return false;
            // The cut length is the length of stOldName at the index where it was found. Example:
            // "a.bTrig AND x" with old name "a.bTrig", renamed to "c.d" gives "c.d AND x".
            int nDropEnd = i + stOldName.Length;
            set(Prefix(st, i) + stNewName + Suffix(st, nDropEnd));
            return true;
        }

        private static string Prefix(String st, int nLength)
        {
            return st.Substring(0, nLength);
        }

        private static string Suffix(String st, int nStartPos)
        {
            return st.Substring(nStartPos, st.Length - nStartPos);
        }
        #endregion
    }
}
