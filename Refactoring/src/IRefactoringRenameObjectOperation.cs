namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>The rename of a object.</summary>
    public interface IRefactoringRenameObjectOperation : IRefactoringRenameOperation
    {
    }
}
