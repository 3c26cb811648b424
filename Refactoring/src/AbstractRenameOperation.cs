using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>A rename: what is renamed, its old and new name, and why (the reason shown to the user).</summary>
    abstract class AbstractRenameOperation : IRefactoringRenameOperation
    {
        protected AbstractRenameOperation(ISignature signature, string stOldName, string stReason, string newName, string stQualifiedName)
        {
            Signature = signature;
            OldName = stOldName;
            Reason = stReason;
            NewName = newName;
            QualifiedName = stQualifiedName;
        }

        public ISignature Signature { get; }

        public virtual IVariable Variable => null;

        public string OldName { get; }

        public string NewName { get; set; }

        public string Reason { get; }

        /// <summary>The name as a user reads it in a message, e.g. "PLC_PRG.x".</summary>
        public string QualifiedName { get; }

        public override string ToString() => QualifiedName + " -> " + NewName;
    }
}
