namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>Runs refactorings over the project.</summary>
    public interface IRefactoringService
    {
        IRefactoringHelper Helper { get; }

        RefactoringOperationFactories Factories { get; }

        void PerformRefactoring(IRefactoringOperation operation, object context);
    }
}
