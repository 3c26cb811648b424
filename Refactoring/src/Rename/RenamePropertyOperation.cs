using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.Refactoring.Rename
{
    /// <summary>Renames a property of a function block (declared as a variable of its signature) and its uses.</summary>
    class RenamePropertyOperation : RenameOperationWithApplication, IRefactoringRenamePropertyOperation
    {
        private readonly IVariable _property;

        public RenamePropertyOperation(ISignature signature, IVariable property, string stNewName, string stReason)
            : base(signature, property.OrgName, stReason, stNewName, signature.OrgName + "." + property.OrgName)
        {
            _property = property;
        }

        public override IVariable Variable => _property;
    }
}
