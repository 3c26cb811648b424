namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>The rename of a variable.</summary>
    public interface IRefactoringRenameVariableOperation : IRefactoringRenameOperation
    {
        /// <summary>Why the variable is renamed (shown with the operation).</summary>
        string Reason { get; }
    }
}
