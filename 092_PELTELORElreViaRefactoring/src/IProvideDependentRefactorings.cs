namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>A plug-in that adds the refactorings that a refactoring makes necessary (a generated block renamed with its variable).</summary>
    public interface IProvideDependentRefactorings
    {
        void ProvideDependentRefactorings(RefactoringCollectDependingRefactoringsEventArgs args);
    }
}
