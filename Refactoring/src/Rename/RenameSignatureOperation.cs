/*
 * Renames a signature, passing its current name as the old name and again as the last argument of
 * the shared base operation.
 */
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.Refactoring.Rename
{
    /// <summary>Renames a POU (its signature and its object).</summary>
    class RenameSignatureOperation : RenameOperationWithApplication, IRefactoringRenameSignatureOperation
    {
        public RenameSignatureOperation(ISignature signature, string stNewName, string stReason)
            : base(signature, signature.OrgName, stReason, stNewName, signature.OrgName)
        {
        }
    }
}
