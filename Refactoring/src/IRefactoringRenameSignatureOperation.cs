namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>The rename of a signature.</summary>
    public interface IRefactoringRenameSignatureOperation : IRefactoringRenameOperation
    {
    }
}
