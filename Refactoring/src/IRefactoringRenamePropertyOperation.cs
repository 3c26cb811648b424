namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>The rename of a property.</summary>
    public interface IRefactoringRenamePropertyOperation : IRefactoringRenameOperation
    {
    }
}
