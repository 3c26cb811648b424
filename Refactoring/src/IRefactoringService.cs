/*
 * Gives access to the refactoring helpers, operation factories and configuration, and runs one
 * refactoring operation in a context the caller gives.
 */
namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>Runs refactorings over the project.</summary>
    public interface IRefactoringService
    {
        IRefactoringHelper Helper { get; }

        RefactoringOperationFactories Factories { get; }

        RefactoringConfiguration Configuration { get; }

        IAutomaticRefactoringHelper2 AutomaticRefactoringHelper { get; }

        void PerformRefactoring(IRefactoringOperation operation, object context);
    }
}
