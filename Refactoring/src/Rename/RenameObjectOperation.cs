using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.Refactoring.Rename
{
    /// <summary>Renames an object that gives the language model a signature (a global variable list) and the uses of its name.</summary>
    class RenameObjectOperation : RenameOperationWithApplication, IRefactoringRenameObjectOperation
    {
        public RenameObjectOperation(ISignature signature, string stNewName, string stReason)
            : base(signature, signature.OrgName, stReason, stNewName, signature.OrgName)
        {
        }
    }
}
