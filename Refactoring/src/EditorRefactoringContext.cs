using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>
    /// A text editor as a refactoring sees it: the identifier at the caret names a POU (its name in
    /// the header, or a call) or a declared variable (local, global, or a member).
    /// </summary>
    class EditorRefactoringContext : IRefactoringCommandContext
    {
        private readonly TextEditorBase.TextEditor _editor;

        public EditorRefactoringContext(TextEditorBase.TextEditor editor)
        {
            _editor = editor;
        }

        public RefactoringContextType GetRefactoringContext(out Guid objGuid, out string stName)
        {
            objGuid = Guid.Empty;
            stName = null;
            Signature sig;
            Variable var;
            if (!Common.ResolveAtCaret(_editor, out sig, out var))
                return RefactoringContextType.Undetermined;
            objGuid = sig.ObjectGuid;
            if (var != null)
            {
                stName = var.OrgName;
                return RefactoringContextType.VarDecInVarDecEditor;
            }
            stName = sig.OrgName;
            return sig.POUType == Operator.VAR_GLOBAL ? RefactoringContextType.GlobalVar : RefactoringContextType.ProjectNode;
        }
    }
}
