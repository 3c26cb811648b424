using System;
using PELTELOR.ElreVia.TextDocument;

namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>Helpers for the supporters of the objects while a refactoring runs.</summary>
    public interface IRefactoringHelper
    {
        /// <summary>
        /// Replaces the name at each cross reference that stands in the source text by the new name of
        /// the running rename, in the target text; true when it changed anything.
        /// </summary>
        bool PerformRenameInText(ICrossRefCollection crossReferences, ITextDocument source, ITextDocument target);

        bool FindExternalRefactoringSupporterFor(Type operation, Type objectType, Type[] embeddedObjectTypes, out ISupportExternalRefactoring supporter);
    }
}
