namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>The rename of a variable.</summary>
    public interface IRefactoringRenameVariableOperation : IRefactoringRenameOperation
    {
    }
}
