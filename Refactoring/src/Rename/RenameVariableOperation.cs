/*
 * Renames one variable of a signature; the base gets the variable's name as the old name and
 * 'Signature.Variable' as its last argument, for example 'Main.nCount'.
 */
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.Refactoring.Rename
{
    /// <summary>Renames a declared variable and its uses.</summary>
    class RenameVariableOperation : RenameOperationWithApplication, IRefactoringRenameVariableOperation
    {
        private readonly IVariable _variable;

        public RenameVariableOperation(ISignature signature, IVariable variable, string stNewName, string stReason)
            : base(signature, variable.OrgName, stReason, stNewName, signature.OrgName + "." + variable.OrgName)
        {
            _variable = variable;
        }

        public override IVariable Variable => _variable;
    }
}
