/*
 * Builds rename operations from a Guid or a signature, plus a member name where one is renamed.
 * Each Guid is resolved through the language model, and an ArgumentException is thrown when it
 * declares nothing or the member name is not found. The object variant also first checks that the
 * project holds the object. The operations' constructors take the new name before the reason,
 * while these methods take the reason first, so arguments are swapped when passed on.
 */
using System;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Refactoring.Rename;

namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>Makes the rename operations from what the user points at; a new name of null is asked when the rename runs.</summary>
    public class RefactoringOperationFactories
    {
        private static ISignature Signature(Guid objectGuid)
        {
            IPreCompileContext pcc;
            ISignature sig = Common.LMM.FindSignature(objectGuid, out pcc);
            if (sig == null)
                throw new ArgumentException("The object " + objectGuid.ToString("B") + " declares nothing.");
            return sig;
        }

        private static IVariable Variable(ISignature sig, string stName)
        {
            IVariable variable = sig[stName];
            if (variable == null)
                throw new ArgumentException("'" + sig.OrgName + "' declares no '" + stName + "'.");
            return variable;
        }

        public IRefactoringRenameOperation CreateRenameSignatureOperation(Guid objectGuid, string stReason, string stNewName)
        {
            return new RenameSignatureOperation(Signature(objectGuid), stNewName, stReason);
        }

        /// <summary>
        /// No Guid lookup happens here, so this overload never raises the declaration error of the
        /// other.
        /// </summary>
        public IRefactoringRenameOperation CreateRenameSignatureOperation(ISignature signature, string stReason, string stNewName)
        {
            return new RenameSignatureOperation(signature, stNewName, stReason);
        }

        public IRefactoringRenameVariableOperation CreateRenameVariableOperation(Guid objectGuid, string stVariableName, string stReason, string stNewName)
        {
            ISignature sig = Signature(objectGuid);
            // Throws if the signature declares no variable of that name, before any operation is
            // built.
            return new RenameVariableOperation(sig, Variable(sig, stVariableName), stNewName, stReason);
        }

        public IRefactoringRenameOperation CreateRenamePropertyOperation(Guid objectGuid, string stPropertyName, string stReason, string stNewName)
        {
            ISignature sig = Signature(objectGuid);
            // Properties are looked up through the same indexer as variables.
            return new RenamePropertyOperation(sig, Variable(sig, stPropertyName), stNewName, stReason);
        }

        public IRefactoringRenameOperation CreateRenameLanguageModelProvidingObjectOperation(int nProjectHandle, Guid objectGuid, string stReason, string stNewName)
        {
            // Runs before the signature lookup, so a Guid not found in the project reports the
            // project error rather than the declaration error.
            if (!Core.SystemInstances.ObjectMgr.ExistsObject(nProjectHandle, objectGuid))
                throw new ArgumentException("The project has no object " + objectGuid.ToString("B") + ".");
            return new RenameObjectOperation(Signature(objectGuid), stNewName, stReason);
        }
    }
}
