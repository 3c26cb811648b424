namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>
    /// A plug-in that adds the refactorings that follow from those of a refactoring (a cam object
    /// renamed with its variable, a generated block with its conversion); each one is asked before
    /// a rename is performed.
    /// </summary>
    public interface IProvideDependentRefactorings
    {
        void ProvideDependentRefactorings(RefactoringCollectDependingRefactoringsEventArgs args);
    }
}
