using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>The rename of a signature, a variable, a property or an object.</summary>
    public interface IRefactoringRenameOperation : IRefactoringOperation
    {
        /// <summary>The signature that is renamed, or that declares the renamed variable.</summary>
        ISignature Signature { get; }

        /// <summary>The renamed variable; null when the signature itself is renamed.</summary>
        IVariable Variable { get; }

        string OldName { get; }

        string NewName { get; set; }
    }
}
